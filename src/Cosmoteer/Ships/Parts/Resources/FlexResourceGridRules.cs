/*
 * Lists the nodes of a flex resource grid component. A grid rectangle and a render layer are
 * required. The optional nodes extend the operational component base list with drain, sprite,
 * priority override and access settings.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Halfling.Gui;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class FlexResourceGridRules : OperationalPartComponentRules
{
	public static readonly FlexResourceGridRules Instance = new FlexResourceGridRules();

	/// <summary>
	/// Unlike TypedResourceGridRules, this table has no ResourceType entry, because the class does
	/// not derive from BaseResourceStorageRules.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable> {
			["GridRect"] = IntRect.Instance,
			["Layer"] = ID<ShipRenderLayerRules>.Instance
		});

	/// <summary>
	/// IsDrainable, DrainResistance, AllowExternalPickupAndDelivery and AccessWarningLevel repeat
	/// entries of the storage base list by hand, since this class does not inherit that list.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
				["IsDrainable"] = BasicType.Bool,
				["DrainResistance"] = ModifiableFloat.Instance,
				["SpriteInset"] = Borders.Instance,
				["RandomSpriteRotation"] = BasicType.Bool,
				["OverridePriorityPart"] = ID<PartRules>.Instance,
				["OverridePriorityKey"] = ID<PartComponentRules>.Instance,
				["OverridePriorityName"] = KeyString.Instance,
				["AllowExternalPickupAndDelivery"] = BasicType.Bool,
				["AccessWarningLevel"] = GameEnums.AccessWarningLevel,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "FlexResourceGrid";

	public FlexResourceGridRules() { }
}
