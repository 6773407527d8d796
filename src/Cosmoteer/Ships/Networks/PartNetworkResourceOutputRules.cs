/*
 * Rules for a network resource output, with the same entries as the input rules. Required is taken
 * unchanged from BaseResourceStorageRules, and optional is extended with Mode and NetworkFilter,
 * so only Name tells the two apart.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

internal sealed class PartNetworkResourceOutputRules : BaseResourceStorageRules {
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
		{ "Mode", GameEnums.MultiResourceStorageMode },
		{ "NetworkFilter", PartNetworkFilter.Instance }
	});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly PartNetworkResourceOutputRules Instance = new();
	public override string Name => "NetworkResourceOutput";
}
