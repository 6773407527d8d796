/*
 * Extends the base optional fields for SetWorldSpaceLocation with a LocationOut particle data ID
 * and a LocalLocation checked as a Vector2.
 */
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Scene2D.Particles;

internal sealed class ParticleSetWorldSpaceLocation : BaseParticleDataUpdater
{
	public static readonly ParticleSetWorldSpaceLocation Instance = new();

	public override string Name => "SetWorldSpaceLocation";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Copies BaseOptional into a new dictionary before adding the two keys. A duplicate of a key
	/// already present there would make Add throw at class load.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "LocationOut", ParticleDataID.Instance },
			{ "LocalLocation", Vector2.Instance }
		});
}
