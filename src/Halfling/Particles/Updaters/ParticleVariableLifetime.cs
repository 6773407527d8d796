/*
 * Field table for VariableLifetime. It holds the base fields plus LifeInOut and LifetimeIn, both
 * checked by ParticleDataID, whereas Lifetime checks its Lifetime field with the Time validator.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleVariableLifetime : BaseParticleDataUpdater
{
	public static readonly ParticleVariableLifetime Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["LifeInOut"] = ParticleDataID.Instance,
			["LifetimeIn"] = ParticleDataID.Instance,
		}
	);

	public override string Name => "VariableLifetime";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
