/*
 * Validates a network toggle receiver component. It needs a MultiToggleMode Mode and accepts
 * Invert, a network filter and the physical and blueprint inclusion flags on top of the
 * operational component's optional keys.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;
using static ObjectText.Analyzer.BasicType;

internal sealed class PartNetworkToggleReceiverRules : OperationalPartComponentRules
{
	public static readonly PartNetworkToggleReceiverRules Instance = new();
	/// <summary>
	/// This table holds only Mode and, unlike _optional, is not built from an inherited table.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _required = new(
		new Dictionary<string, Validatable?>
		{
			{ "Mode", GameEnums.MultiToggleMode }
		});
	/// <summary>
	/// The inherited optional keys are copied first, and the receiver keys are added to them.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>(BaseOptional)
		{
			{ "Invert", Bool },
			{ "NetworkFilter", PartNetworkFilter.Instance },
			{ "IncludeInPhysical", Bool },
			{ "IncludeInBlueprints", Bool }
		});

	public override string Name { get; } = "NetworkToggleReceiver";
	protected sealed override ReadOnlyDictionary<string, Validatable?> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
}
