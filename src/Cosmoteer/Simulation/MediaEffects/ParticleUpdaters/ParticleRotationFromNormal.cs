/*
 * Schema for the updater reported as "ParticleRotationFromNormal", extending the base optional set
 * with NormalIn and RotationOut, both ParticleDataID nodes.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleRotationFromNormal : BaseParticleDataUpdater
{
    public static readonly ParticleRotationFromNormal Instance = new();
    
	/// <summary>
	/// Here the returned name equals the class name exactly, unlike the prefix-free names of most
	/// sibling updaters.
	/// </summary>
	public override string Name => "ParticleRotationFromNormal";
	
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "NormalIn", ParticleDataID.Instance },
			{ "RotationOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
