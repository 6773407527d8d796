/*
 * Rules for a network resource store component. It requires a resource type ID and the ID of a
 * resource storage component. It extends the inherited operational options with Float level
 * limits, provide and receive switches and a Categories array.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

internal sealed class PartNetworkResourceStoreRules : OperationalPartComponentRules {
	/// <summary>
	/// RequiredNodes returns only these two entries; this table is not built from an inherited one.
	/// Both values are checked as IDs rather than inline groups.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		{ "ResourceType", ID<ResourceRules>.Instance },
		{ "ResourceStorage", ID<PartComponentRules>.Instance }
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
		{ "ReservedResourceLevel", BasicType.Float },
		{ "MaxResourceLevel", BasicType.Float },
		{ "ResourceLevelsAreFractions", BasicType.Bool },
		{ "AllowProviding", BasicType.Bool },
		{ "AllowReceiving", BasicType.Bool },
		{ "Categories", BasicType.Array(ID<PartNetworkCategory>.Instance) }
	});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly PartNetworkResourceStoreRules Instance = new();
	public override string Name => "NetworkResourceStore";
}
