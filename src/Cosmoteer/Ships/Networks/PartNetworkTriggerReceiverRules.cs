/*
 * Validates a network trigger receiver component, which adds category filtering to the operational
 * component's optional keys.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;
using static ObjectText.Analyzer.BasicType;

internal sealed class PartNetworkTriggerReceiverRules : OperationalPartComponentRules
{
	public static readonly PartNetworkTriggerReceiverRules Instance = new();
	/// <summary>
	/// RequiredNodes is not overridden, so required keys come from OperationalPartComponentRules.
	/// Only Categories and AllowUncategorized are added here.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>(BaseOptional)
		{
			{ "Categories", Array(ID<PartNetworkCategory>.Instance) },
			{ "AllowUncategorized", Bool }
		});

	public override string Name { get; } = "NetworkTriggerReceiver";
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
}
