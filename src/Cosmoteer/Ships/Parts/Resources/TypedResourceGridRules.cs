/*
 * Lists the nodes of a typed resource grid storage. It uses the storage base tables plus a
 * required rectangle and render layer, and adds cell, sprite and start-up options.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Halfling.Gui;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class TypedResourceGridRules : BaseResourceStorageRules
{
	public static readonly TypedResourceGridRules Instance = new TypedResourceGridRules();

	/// <summary>
	/// GridRect and Layer are required as in FlexResourceGridRules, but this class also inherits
	/// the required ResourceType.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseRequired) {
				["GridRect"] = IntRect.Instance,
				["Layer"] = ID<ShipRenderLayerRules>.Instance,
			});

	/// <summary>
	/// DisableCells takes a hash set of integer vectors. StartingResources, InitToMaxResources,
	/// DelayBeforeReadyToUse and DrainOnFtlJump repeat ResourceStorageRules options by hand,
	/// because the two classes share only the storage base list.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseOptional) {
				["DisableCells"] = BasicType.HashSet(IntVector2.Instance),
				["SpriteInset"] = Borders.Instance,
				["RandomSpriteRotation"] = BasicType.Bool,
				["StartingResources"] = BasicType.Int,
				["InitToMaxResources"] = BasicType.Int,
				["DelayBeforeReadyToUse"] = Time.Instance,
				["DrainOnFtlJump"] = BasicType.Bool,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "TypedResourceGrid";

	public TypedResourceGridRules() { }
}
