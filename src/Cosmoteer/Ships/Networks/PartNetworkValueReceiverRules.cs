/*
 * Validates a network value receiver component. It needs a MultiValueMode Mode and accepts a
 * network filter and inclusion flags on top of the operational component's optional keys.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;
using static ObjectText.Analyzer.BasicType;

internal sealed class PartNetworkValueReceiverRules : OperationalPartComponentRules
{
	public static readonly PartNetworkValueReceiverRules Instance = new();
	/// <summary>
	/// This table holds only Mode and, unlike _optional, is not built from an inherited table.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _required = new(
		new Dictionary<string, Validatable?>
		{
			{ "Mode", GameEnums.MultiValueMode }
		});
	/// <summary>
	/// These keys match the toggle receiver's, except that there is no Invert flag.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>(BaseOptional)
		{
			{ "NetworkFilter", PartNetworkFilter.Instance },
			{ "IncludeInPhysical", Bool },
			{ "IncludeInBlueprints", Bool }
		});

	public override string Name { get; } = "NetworkValueReceiver";
	protected sealed override ReadOnlyDictionary<string, Validatable?> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
}
