/*
 * Declares the validation schema for the "Camera" node: one fixed table maps each camera setting
 * name to the validator for its value. The table is exposed through the RequiredNodes override,
 * and a single shared instance serves every lookup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Cameras;

sealed class CameraRules : GroupValidatable
{
	/// <summary>
	/// Keys use the default case-sensitive string comparer, so "minScale" would not match
	/// "MinScale". Most entries are floats, but MousePanBorderThickness takes an int and
	/// AngularShakeAmount an angle. Every entry sits in this required table, because the class
	/// supplies no optional one.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _required =
		new (new Dictionary<String, Validatable>
		{
			{ "PixelOrthographicFactor", BasicType.Float },
			{ "DefaultScale", BasicType.Float },
			{ "MinScale", BasicType.Float },
			{ "MaxScale", BasicType.Float },
			{ "MousePanBorderThickness", BasicType.Int },
			{ "MouseWheelZoomSpeed", BasicType.Float },
			{ "BorderClampPanSpeed", BasicType.Float },
			{ "FollowFactor", BasicType.Float },
			{ "AutoTrackRampTime", BasicType.Float },
			{ "DirectControlOffsetFactor", BasicType.Float },
			{ "DirectControlZoomFactor", BasicType.Float },
			{ "DirectControlZoomDeadZone", BasicType.Float },
			{ "DirectControlSmoothStrength", BasicType.Float },
			{ "ScreenShakeExponent", BasicType.Float },
			{ "LinearShakeAmount", BasicType.Float },
			{ "AngularShakeAmount", Angle.Instance },
			{ "FTLZoomOutBufferMult", BasicType.Float },
			{ "ShakePerlinNoise", ObjectText.Analyzer.Halfling.Generator.PerlinNoise1D.Instance },
			{ "ZoomClickSound", ISoundEffect.Instance }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => _required;
	
	public static readonly CameraRules Instance = new ();
	
	public override String Name => "Camera";
}
