/*
 * Schema for the status value regulator part component, a leaf of the part component rules. It
 * requires a trigger component ID, a part-relative region, and a target value and a value delta as
 * modifiable floats. Its optional set extends the leaf's shared optional entries. The added
 * entries cover how values are picked, which storages they are drawn from and stored to, which
 * directions of change are allowed, and which media effects play on an increase or a decrease.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game.Gui;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Regions;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses;

internal sealed class StatusValueRegulatorRules : PartComponentRules.Leaf
{
	public static readonly StatusValueRegulatorRules Instance = new StatusValueRegulatorRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>
		{
			{ "Trigger", ID<PartComponentRules>.Instance },
			{ "Region", IPartRelativeRegion.Instance },
			{ "TargetValue", ModifiableValues.ModifiableFloat.Instance },
			{ "ValueDelta", ModifiableValues.ModifiableFloat.Instance },
		});

	/// <summary>
	/// Starts from a copy of BaseOptional so the shared part-component options stay valid here. Any
	/// key added below that already exists in that copy makes Dictionary.Add throw during static
	/// initialization.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "RegionHighlightID", ID<PartHighlightGuiRules>.Instance },
			{ "Falloff", BasicType.Float },
			{ "PickingMode", GameEnums.StatusPickingMode },
			{ "TargetValueType", GameEnums.StatusValueType },
			{ "ValueDeltaPool", ModifiableValues.ModifiableFloat.Instance },
			{ "ValueSourceStorage", ID<PartComponentRules>.Instance },
			{ "ValuePerSourceResource", ModifiableValues.ModifiableFloat.Instance },
			{ "LimitBySourceResources", BasicType.Bool },
			{ "ValueTargetStorage", ID<PartComponentRules>.Instance },
			{ "ValuePerTargetResource", ModifiableValues.ModifiableFloat.Instance },
			{ "LimitByTargetFreeSpace", BasicType.Bool },
			{ "AllowedChangeDirections", GameEnums.ValueChangeDirection },
			{ "MediaEffectsOnIncrease", Simulation.MediaEffects.MultiMediaEffectRules.Instance },
			{ "MediaEffectsOnDecrease", Simulation.MediaEffects.MultiMediaEffectRules.Instance },
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "StatusValueRegulator";

	public StatusValueRegulatorRules()
	{
	}
}
