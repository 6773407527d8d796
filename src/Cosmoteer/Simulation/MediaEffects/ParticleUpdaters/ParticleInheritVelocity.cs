/*
 * Schema for the "InheritVelocity" updater, whose single added node, VelocityInOut, is validated
 * by ParticleDataID like the other data nodes.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleInheritVelocity : BaseParticleDataUpdater
{
    public static readonly ParticleInheritVelocity Instance = new();
    
	public override string Name => "InheritVelocity";
	
	/// <summary>
	/// Base entries are copied into a new dictionary, so adding VelocityInOut here leaves
	/// BaseOptional itself unchanged.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "VelocityInOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
