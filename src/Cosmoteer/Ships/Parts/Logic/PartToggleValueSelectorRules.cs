/*
 * Schema for a ToggleValueSelector leaf component. It must name three other part components by ID
 * through Toggle, ToggleOffValue and ToggleOnValue, and it allows BlueprintToggle,
 * IncludeInPhysical and IncludeInBlueprints on top of the leaf optionals.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartToggleValueSelectorRules : PartComponentRules.Leaf
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			{ "Toggle", ID<PartComponentRules>.Instance },
			{ "ToggleOffValue", ID<PartComponentRules>.Instance },
			{ "ToggleOnValue", ID<PartComponentRules>.Instance }
		});

	/// <summary>
	/// IncludeInBlueprints here is a plain bool, unlike ToggledComponents, where the same key takes
	/// the IncludeInBlueprintsMode enum.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
		{
			{ "BlueprintToggle", ID<PartComponentRules>.Instance },
			{ "IncludeInPhysical", BasicType.Bool },
			{ "IncludeInBlueprints", BasicType.Bool }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	public static readonly PartToggleValueSelectorRules Instance = new();
	public override string Name => "ToggleValueSelector";
}
