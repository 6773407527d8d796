/*
 * Lists the nodes of a resource change component: three required nodes and only the generic
 * part-component options.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class ResourceChangeRules : PartComponentRules.Leaf
{
	public static readonly ResourceChangeRules Instance = new ResourceChangeRules();

	/// <summary>
	/// All three nodes must be present. Amount is a modifiable float, so it is not limited to whole
	/// numbers.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable> {
			["ResourceStorage"] = ID<PartComponentRules>.Instance,
			["Trigger"] = ID<PartComponentRules>.Instance,
			["Amount"] = ModifiableFloat.Instance,
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// Reuses the part-component base table as is, so this class adds no optional nodes.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => PartComponentRules.Leaf.BaseOptional;

	public override string Name => "ResourceChange";

	public ResourceChangeRules() { }
}
