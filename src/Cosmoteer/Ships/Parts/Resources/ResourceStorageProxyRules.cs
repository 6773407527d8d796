/*
 * Lists the nodes of a resource storage proxy. The required table is the storage base table plus a
 * ProxyRules node, and two options are added to the storage base list.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class ResourceStorageProxyRules : BaseResourceStorageRules
{
	public static readonly ResourceStorageProxyRules Instance = new ResourceStorageProxyRules();

	/// <summary>
	/// The required entries combine the copied ResourceType with ProxyRules.Instance, which comes
	/// from the Logic namespace.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseRequired) {
				[""] = ProxyRules.Instance,
			});

	/// <summary>
	/// LimitMaxResources and QuantityScale are both optional; the first takes an int, the second a
	/// float.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseOptional) {
				["LimitMaxResources"] = BasicType.Int,
				["QuantityScale"] = BasicType.Float,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "ResourceStorageProxy";

	public ResourceStorageProxyRules() { }
}
