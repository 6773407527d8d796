/*
 * Rules for a network resource input. It reuses the required table of BaseResourceStorageRules as
 * is and extends its optional table with a storage Mode enum and a NetworkFilter group checked by
 * PartNetworkFilter. The output rules declare the same entries.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

internal sealed class PartNetworkResourceInputRules : BaseResourceStorageRules {
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
		{ "Mode", GameEnums.MultiResourceStorageMode },
		{ "NetworkFilter", PartNetworkFilter.Instance }
	});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly PartNetworkResourceInputRules Instance = new();
	public override string Name => "NetworkResourceInput";
}
