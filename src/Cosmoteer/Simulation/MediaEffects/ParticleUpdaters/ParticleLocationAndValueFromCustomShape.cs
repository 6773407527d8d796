/*
 * Schema for the "LocationAndValueFromCustomShape" updater, adding two output-named data-ID nodes,
 * LocationOut and ValueOut, to the base optional set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleLocationAndValueFromCustomShape : BaseParticleDataUpdater
{
    public static readonly ParticleLocationAndValueFromCustomShape Instance = new();
    
	public override string Name => "LocationAndValueFromCustomShape";
	
	/// <summary>
	/// Its LocationOut entry matches LocationFromCustomShape's; ValueOut is the only node it adds
	/// beyond that schema.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "LocationOut", ParticleDataID.Instance },
			{ "ValueOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
