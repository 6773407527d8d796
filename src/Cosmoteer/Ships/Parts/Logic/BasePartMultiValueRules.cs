/*
 * Holds the shared node tables for multi-value part components as protected statics, for
 * subclasses to return or extend. Both RequiredNodes and OptionalNodes are declared abstract
 * again, so each concrete subclass must supply its own tables, even if it only returns these ones.
 */
using System.Collections.ObjectModel;
using ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic;
using ObjectText.Analyzer.Cosmoteer.Data;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.PartMultiValue.Rules;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal abstract class BasePartMultiValueRules : PartComponentRules.Leaf {
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable> {
		{ Mode_, GameEnums.MultiValueMode },
	});
	/// <summary>
	/// The table starts from a copy of the leaf optional entries. Adding a key that is already in
	/// that table would make Add throw during type initialization.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional) {
		{ Values_, BasicType.Array(ID<PartComponentRules>.Instance) },
		{ ViaBuffs_, BuffMultiProxyRules.Instance },
		{ Abs_, BasicType.Bool },
		{ Negate_, BasicType.Bool },
		{ Invert_, BasicType.Bool },
		{ OneOver_, BasicType.Bool },
	});
	protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }
	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
