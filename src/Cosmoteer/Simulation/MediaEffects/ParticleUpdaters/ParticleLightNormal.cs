/*
 * Schema for the updater reported as "ParticleLightNormal": the base optional nodes plus
 * LocationIn and LightNormalOut, both ParticleDataID nodes.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleLightNormal : BaseParticleDataUpdater
{
    public static readonly ParticleLightNormal Instance = new();
    
	/// <summary>
	/// This string, prefix included, is what Name returns; the NormalFromRotation and
	/// RotationFromNormal schemas also keep the prefix.
	/// </summary>
	public override string Name => "ParticleLightNormal";
	
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "LocationIn", ParticleDataID.Instance },
			{ "LightNormalOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
