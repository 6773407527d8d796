/*
 * Extends the shared base optional fields with RotationIn and RotationOut particle data IDs for
 * the RotationToWorldSpace updater, which IParticleDataUpdater selects by that name.
 */
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Scene2D.Particles;

internal sealed class ParticleRotationToWorldSpace : BaseParticleDataUpdater
{
	public static readonly ParticleRotationToWorldSpace Instance = new();

	public override string Name => "RotationToWorldSpace";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Copies BaseOptional into a new dictionary, then adds the pair. A key already present there
	/// would make Add throw when the class loads.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "RotationIn", ParticleDataID.Instance },
			{ "RotationOut", ParticleDataID.Instance }
		});
}
