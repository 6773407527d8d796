/*
 * Extends the base optional fields for SetWorldSpaceVelocity with a VelocityOut particle data ID
 * and a LocalVelocity checked as a Vector2.
 */
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Scene2D.Particles;

internal sealed class ParticleSetWorldSpaceVelocity : BaseParticleDataUpdater
{
	public static readonly ParticleSetWorldSpaceVelocity Instance = new();

	public override string Name => "SetWorldSpaceVelocity";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Copies BaseOptional into a new dictionary before adding the two keys. A duplicate of a key
	/// already present there would make Add throw at class load.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "VelocityOut", ParticleDataID.Instance },
			{ "LocalVelocity", Vector2.Instance }
		});
}
