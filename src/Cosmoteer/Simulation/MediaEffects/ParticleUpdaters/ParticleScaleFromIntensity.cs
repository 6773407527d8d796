/*
 * Schema for the "ScaleFromIntensity" updater: the base optional set plus ScaleOut, a
 * ParticleDataID node, and the float settings ScaleFactor and IntensityExponent.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleScaleFromIntensity : BaseParticleDataUpdater
{
    public static readonly ParticleScaleFromIntensity Instance = new();
    
	public override string Name => "ScaleFromIntensity";
	
	/// <summary>
	/// IntensityExponent also appears in VelocityFromIntensity, paired there with a Vector2 factor
	/// instead of a float one.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "ScaleOut", ParticleDataID.Instance },
			{ "ScaleFactor", BasicType.Float },
			{ "IntensityExponent", BasicType.Float }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
