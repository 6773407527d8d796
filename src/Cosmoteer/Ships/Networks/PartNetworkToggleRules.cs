/*
 * Validates a network toggle component. It requires a ToggleSource part component ID and accepts
 * network categories and inclusion flags on top of the operational component's optional keys.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;
using static ObjectText.Analyzer.BasicType;

internal sealed class PartNetworkToggleRules : OperationalPartComponentRules
{
	public static readonly PartNetworkToggleRules Instance = new();
	/// <summary>
	/// ToggleSource must name a part component by ID.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _required = new(
		new Dictionary<string, Validatable?>
		{
			{ "ToggleSource", ID<PartComponentRules>.Instance }
		});
	/// <summary>
	/// Categories is an array, and each entry is checked as a PartNetworkCategory ID.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>(BaseOptional)
		{
			{ "Categories", Array(ID<PartNetworkCategory>.Instance) },
			{ "IncludeInPhysical", Bool },
			{ "IncludeInBlueprints", Bool }
		});

	public override string Name { get; } = "NetworkToggle";
	protected sealed override ReadOnlyDictionary<string, Validatable?> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
}
