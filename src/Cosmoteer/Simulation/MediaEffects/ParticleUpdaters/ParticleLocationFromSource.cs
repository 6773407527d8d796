/*
 * Schema for the "LocationFromSource" updater, which adds only LocationOut, a ParticleDataID node,
 * to the base optional set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleLocationFromSource : BaseParticleDataUpdater
{
    public static readonly ParticleLocationFromSource Instance = new();
    
	public override string Name => "LocationFromSource";
	
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "LocationOut", ParticleDataID.Instance }
		});
	
	/// <summary>
	/// Expression-bodied, so the property hands back the cached static table rather than rebuilding
	/// it per call.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
