/*
 * Schema for the "CrewColor" updater, adding one ColorOut data-ID node to the base optional set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleCrewColor : BaseParticleDataUpdater
{
    public static readonly ParticleCrewColor Instance = new();
    
	/// <summary>
	/// Apart from this name, the node set is identical to ColorFromSource's, so both accept the
	/// same ColorOut node.
	/// </summary>
	public override string Name => "CrewColor";
	
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "ColorOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
