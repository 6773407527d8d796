/*
 * Lists the nodes of a resource consuming storage: the storage base tables plus a required trigger
 * threshold and an optional maximum.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class ResourceConsumingStorageRules : BaseResourceStorageRules
{
	public static readonly ResourceConsumingStorageRules Instance = new ResourceConsumingStorageRules();

	/// <summary>
	/// TriggerThreshold is a ModifiableInt, while MaxResources below is a plain int.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseRequired) {
				["TriggerThreshold"] = ModifiableInt.Instance,
			});

	/// <summary>
	/// MaxResources is optional here, whereas ResourceStorageRules makes the same node required.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseOptional) {
				["MaxResources"] = BasicType.Int,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "ResourceConsumingStorage";

	public ResourceConsumingStorageRules() { }
}
