/*
 * Schema for the "ScaleFromCamera" updater: the base optional nodes plus a ScaleOut data-ID output
 * and two float settings, ScaleFactor and ZoomExponent.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleScaleFromCamera : BaseParticleDataUpdater
{
    public static readonly ParticleScaleFromCamera Instance = new();
    
	public override string Name => "ScaleFromCamera";
	
	/// <summary>
	/// Same layout as ScaleFromIntensity's table except that ZoomExponent takes the place of
	/// IntensityExponent.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "ScaleOut", ParticleDataID.Instance },
			{ "ScaleFactor", BasicType.Float },
			{ "ZoomExponent", BasicType.Float }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
