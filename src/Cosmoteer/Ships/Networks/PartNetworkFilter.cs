/*
 * Validates a network filter group that declares only optional entries: a Categories array of
 * category IDs and an AllowUncategorized Bool. The resource input and output rules reuse its
 * single Instance for their NetworkFilter entry.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

internal sealed class PartNetworkFilter : GroupValidatable {
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>() {
		{ "Categories", BasicType.Array(ID<PartNetworkCategory>.Instance) },
		{ "AllowUncategorized", BasicType.Bool }
	});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly PartNetworkFilter Instance = new();
	public override string Name => "PartNetworkFilter";
}
