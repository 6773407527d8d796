/*
 * Schema for the "LocationFromCustomShape" updater, extending the base optional nodes with the
 * single data-ID node LocationOut.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleLocationFromCustomShape : BaseParticleDataUpdater
{
    /// <summary>
    /// Created during static initialization and shared; the class is sealed, so OptionalNodes
    /// cannot be overridden again below it.
    /// </summary>
    public static readonly ParticleLocationFromCustomShape Instance = new();
    
	public override string Name => "LocationFromCustomShape";
	
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "LocationOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
