/*
 * Lists the nodes of an inline resource converter, a storage component that also names a source
 * storage. Both tables are copies of the storage base tables with entries added.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class InlineResourceConverterRules : BaseResourceStorageRules
{
	public static readonly InlineResourceConverterRules Instance = new InlineResourceConverterRules();

	/// <summary>
	/// FromStorage joins the copied ResourceType as a required node, and must be an ID of another
	/// part component.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseRequired) {
				["FromStorage"] = ID<PartComponentRules>.Instance,
			});

	/// <summary>
	/// FromQuantity and ToQuantity are plain ints, not modifiable values, and either may be left
	/// out.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseOptional) {
				["FromQuantity"] = BasicType.Int,
				["ToQuantity"] = BasicType.Int,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "InlineResourceConverter";

	public InlineResourceConverterRules() { }
}
