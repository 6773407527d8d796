/*
 * Validates a network trigger component. It requires a TriggerSource part component ID and accepts
 * a Categories array on top of the operational component's optional keys.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;
using static ObjectText.Analyzer.BasicType;

internal sealed class PartNetworkTriggerRules : OperationalPartComponentRules
{
	public static readonly PartNetworkTriggerRules Instance = new();
	/// <summary>
	/// TriggerSource must name a part component by ID.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _required = new(
		new Dictionary<string, Validatable?>
		{
			{ "TriggerSource", ID<PartComponentRules>.Instance }
		});
	/// <summary>
	/// Unlike the toggle and value rules, this table adds no IncludeInPhysical or
	/// IncludeInBlueprints flags.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>(BaseOptional)
		{
			{ "Categories", Array(ID<PartNetworkCategory>.Instance) }
		});

	public override string Name { get; } = "NetworkTrigger";
	protected sealed override ReadOnlyDictionary<string, Validatable?> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
}
