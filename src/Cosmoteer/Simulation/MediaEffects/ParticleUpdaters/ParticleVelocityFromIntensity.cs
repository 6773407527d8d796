/*
 * Schema for the "VelocityFromIntensity" updater: the base optional nodes plus a VelocityOut
 * data-ID output, a Vector2 VelocityFactor and a float IntensityExponent.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleVelocityFromIntensity : BaseParticleDataUpdater
{
    public static readonly ParticleVelocityFromIntensity Instance = new();
    
	public override string Name => "VelocityFromIntensity";
	
	/// <summary>
	/// VelocityFactor uses the Vector2 validator, not a float, so unlike ScaleFromIntensity's
	/// ScaleFactor it takes a two-component value.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "VelocityOut", ParticleDataID.Instance },
			{ "VelocityFactor", Vector2.Instance },
			{ "IntensityExponent", BasicType.Float }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
