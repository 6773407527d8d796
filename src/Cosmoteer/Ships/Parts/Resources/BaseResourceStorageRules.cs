/*
 * Holds the node tables shared by the resource-storage component rules: one required node, and an
 * optional list that extends the part-component base list. Subclasses build their own tables by
 * copying these and adding entries. Subclasses must also supply both node properties themselves,
 * because this class declares them abstract.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Analyzer.Halfling.Gui;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal abstract class BaseResourceStorageRules : PartComponentRules.Leaf
{
	/// <summary>
	/// Built without a comparer, so keys match case-sensitively. Any subclass table copied from
	/// this one keeps ResourceType required.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable> {
		["ResourceType"] = ID<ResourceRules>.Instance,
	});

	/// <summary>
	/// The copy constructor first takes every entry of the part-component base list. The indexer
	/// entries that follow overwrite any key already present instead of throwing, so a name listed
	/// here replaces the inherited validator for it.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional) {
			["IsDrainable"] = BasicType.Bool,
			["DrainResistance"] = ModifiableFloat.Instance,
			["SuppliesResources"] = BasicType.Bool,
			["SuppliesResourcesToggle"] = ID<PartComponentRules>.Instance,
			["AllowManualReceiveToggle"] = ID<PartComponentRules>.Instance,
			["IsIntermediateStorage"] = BasicType.Bool,
			["MinResourcesPickUp"] = BasicType.Int,
			["MaxResourcesPickUp"] = BasicType.Int,
			["InitPickUp"] = BasicType.Int,
			["PickUpRate"] = BasicType.Float,
			["PickUpLocation"] = Vector2.Instance,
			["DeliveryLocation"] = Vector2.Instance,
			["ExternalPickUpLocation"] = Vector2.Instance,
			["ExternalDeliveryLocation"] = Vector2.Instance,
			["ExpectedResourceGenerationRate"] = ModifiableFloat.Instance,
			["ExpectedResourceGenerationToggle"] = ID<PartComponentRules>.Instance,
			["AnticipateMoreResourcesFrom"] = BasicType.Array(ID<PartComponentRules>.Instance),
			["ToggleOnResources"] = BasicType.Int,
			["ToggleOffResources"] = BasicType.Int,
			["ProvidedValueRange"] = Range.Instance(BasicType.Float),
			["ProvidedValuePerResource"] = BasicType.Float,
			["SupplyToggleButtonOffset"] = Vector2.Instance,
			["UITileRect"] = Rect.Instance,
			["AllowExternalPickupAndDelivery"] = BasicType.Bool,
			["ReceiveResourceMediaEffects"] = MultiMediaEffectRules.Instance,
			["GiveResourceMediaEffects"] = MultiMediaEffectRules.Instance,
			["AccessWarningLevel"] = GameEnums.AccessWarningLevel,
		});

	/// <summary>
	/// Abstract overrides force each concrete storage rule to return tables of its own choosing,
	/// even when it just hands back BaseRequired.
	/// </summary>
	protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }
	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
