/*
 * Field table for the updater named Lifetime. It holds the base fields plus LifeInOut, checked by
 * ParticleDataID, and Lifetime, checked by the Time validator.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleLifetime : BaseParticleDataUpdater
{
	public static readonly ParticleLifetime Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["LifeInOut"] = ParticleDataID.Instance,
			["Lifetime"] = Time.Instance,
		}
	);

	public override string Name => "Lifetime";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
