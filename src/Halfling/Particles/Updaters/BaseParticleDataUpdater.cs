/*
 * Shared base for updater validators. BaseOptional lists the Name, Enabled and UpdateAfterInit
 * fields, and OptionalNodes is made abstract again so each subclass must supply its own table.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal abstract class BaseParticleDataUpdater : IParticleDataUpdater.Leaf
{
	/// <summary>
	/// Subclasses copy this table into a new dictionary and then add keys with the indexer. A
	/// repeated key there would replace the base entry rather than throw.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
		new Dictionary<string, Validatable>
		{
			["Name"] = BasicType.String,
			["Enabled"] = BasicType.Bool,
			["UpdateAfterInit"] = BasicType.Bool,
		}
	);

	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
