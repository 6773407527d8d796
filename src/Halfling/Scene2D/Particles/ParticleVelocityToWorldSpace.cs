/*
 * Extends the shared base optional fields with VelocityIn and VelocityOut particle data IDs for
 * the VelocityToWorldSpace updater, which IParticleDataUpdater selects by that name.
 */
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Scene2D.Particles;

internal sealed class ParticleVelocityToWorldSpace : BaseParticleDataUpdater
{
	public static readonly ParticleVelocityToWorldSpace Instance = new();

	public override string Name => "VelocityToWorldSpace";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Copies BaseOptional into a new dictionary first. A key already present there would make Add
	/// throw when the class loads.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "VelocityIn", ParticleDataID.Instance },
			{ "VelocityOut", ParticleDataID.Instance }
		});
}
