/*
 * Validates a network value component. It requires a ValueSource part component ID and accepts
 * categories and inclusion flags on top of the operational component's optional keys.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;
using static ObjectText.Analyzer.BasicType;

internal sealed class PartNetworkValueRules : OperationalPartComponentRules
{
	public static readonly PartNetworkValueRules Instance = new();
	/// <summary>
	/// ValueSource must name a part component by ID.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _required = new(
		new Dictionary<string, Validatable?>
		{
			{ "ValueSource", ID<PartComponentRules>.Instance }
		});
	/// <summary>
	/// Each Categories entry is checked as a PartNetworkCategory ID.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>(BaseOptional)
		{
			{ "Categories", Array(ID<PartNetworkCategory>.Instance) },
			{ "IncludeInPhysical", Bool },
			{ "IncludeInBlueprints", Bool }
		});

	public override string Name { get; } = "NetworkValue";
	protected sealed override ReadOnlyDictionary<string, Validatable?> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
}
