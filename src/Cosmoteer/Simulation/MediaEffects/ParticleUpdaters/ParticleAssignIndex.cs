/*
 * Schema for the "AssignIndex" updater, extending the base optional nodes with one data-ID node,
 * IndexOut.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleAssignIndex : BaseParticleDataUpdater
{
    public static readonly ParticleAssignIndex Instance = new();
    
	public override string Name => "AssignIndex";
	
	/// <summary>
	/// The wrapped dictionary is reachable only through this ReadOnlyDictionary, so the node set
	/// cannot change after static initialization.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "IndexOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
