/*
 * Extends the shared base optional fields with LocationIn and LocationOut particle data IDs for
 * the LocationToWorldSpace updater, which IParticleDataUpdater selects by that name.
 */
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Scene2D.Particles;

internal sealed class ParticleLocationToWorldSpace : BaseParticleDataUpdater
{
	public static readonly ParticleLocationToWorldSpace Instance = new();

	public override string Name => "LocationToWorldSpace";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Copies BaseOptional into a new dictionary first. A key already present there would make Add
	/// throw when the class loads.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "LocationIn", ParticleDataID.Instance },
			{ "LocationOut", ParticleDataID.Instance }
		});
}
