/*
 * Defines the "RingedPOI" doodad schema. A ring circle and a default scale are required on top of
 * the shared required entries, and ring drawing, hover, discovery fade and size fade settings are
 * optional.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class RingedPOIDoodadRules : DoodadRules.Leaf
{
	static readonly ReadOnlyDictionary<String, Validatable> _required =
		new (new Dictionary<String, Validatable>(BaseRequired)
		{
			{ "RingCircle", CircleRenderer.Instance },
			{ "DefaultScale", BasicType.Float }
		});
	
	/// <summary>
	/// The two tween settings use the Time validator rather than a float. FadeOutSizeRange is a
	/// range of floats, and MouseHoverColorFactor is checked as a color.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>(BaseOptional)
		{
			{ "CameraRelativeThickness", BasicType.Bool },
			{ "DynamicUPerCircumference", BasicType.Float },
			{ "MinimapThickness", BasicType.Float },
			{ "MouseHoverColorFactor", Color.Instance },
			{ "MouseHoverColorTweenTime", Time.Instance },
			{ "DiscoveredAlphaTweenTime", Time.Instance },
			{ "FadeOutSizeRange", Range.Instance(BasicType.Float) }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly RingedPOIDoodadRules Instance = new ();
	
	public override String Name => "RingedPOI";
}
