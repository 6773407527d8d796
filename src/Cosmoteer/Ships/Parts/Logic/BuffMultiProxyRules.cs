/*
 * A single shared validator for the group named BuffMultiProxy. Its only entry is an optional
 * array of part component IDs, keyed by a name taken from the multi-value rules, and it supplies
 * no required table of its own.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Misc;
using System.Collections.ObjectModel;
using Rules = ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.PartMultiValue.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class BuffMultiProxyRules : GroupValidatable {
	public static readonly BuffMultiProxyRules Instance = new();
	public override string Name => "BuffMultiProxy";
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable> {
		{ Rules.OutgoingBuffProviders_, BasicType.Array(ID<PartComponentRules>.Instance) },
	});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
