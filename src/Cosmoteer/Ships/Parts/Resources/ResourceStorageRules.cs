/*
 * Lists the nodes of a plain resource storage. It uses the storage base tables plus a required
 * MaxResources, and adds optional starting, initialisation, delay, drain and drop settings.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class ResourceStorageRules : BaseResourceStorageRules
{
	public static readonly ResourceStorageRules Instance = new ResourceStorageRules();

	/// <summary>
	/// MaxResources is required here as a plain int. ResourceConsumingStorageRules leaves it
	/// optional, and TypedResourceGridRules has no such node.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseRequired) {
				["MaxResources"] = BasicType.Int,
			});

	/// <summary>
	/// DelayBeforeReadyToUse takes a Time, not a ModifiableTime, and InitToMaxResources is an int
	/// rather than a bool.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseOptional) {
				["StartingResources"] = BasicType.Int,
				["InitToMaxResources"] = BasicType.Int,
				["IgnoreResourcesForInitToMax"] = BasicType.Bool,
				["DelayBeforeReadyToUse"] = Time.Instance,
				["DrainOnFtlJump"] = BasicType.Bool,
				["DropResourcesWhenDestroyed"] = BasicType.Bool,
				["DropResourcesWhenRemoved"] = BasicType.Bool,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "ResourceStorage";

	public ResourceStorageRules() { }
}
