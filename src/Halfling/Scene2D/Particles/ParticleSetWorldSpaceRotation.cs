/*
 * Extends the base optional fields for SetWorldSpaceRotation with a RotationOut particle data ID
 * and a LocalRotation checked as a Direction.
 */
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Scene2D.Particles;

internal sealed class ParticleSetWorldSpaceRotation : BaseParticleDataUpdater
{
	public static readonly ParticleSetWorldSpaceRotation Instance = new();

	public override string Name => "SetWorldSpaceRotation";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Copies BaseOptional into a new dictionary before adding the two keys. A duplicate of a key
	/// already present there would make Add throw at class load.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "RotationOut", ParticleDataID.Instance },
			{ "LocalRotation", Direction.Instance }
		});
}
