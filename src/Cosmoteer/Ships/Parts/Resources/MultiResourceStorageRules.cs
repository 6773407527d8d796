/*
 * Lists the nodes of a multi resource storage. It keeps the storage base required table and
 * extends the optional list with several settings: an array of part component IDs, a buff proxy,
 * add and remove modes, cycling flags and a resource limit.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class MultiResourceStorageRules : BaseResourceStorageRules
{
	public static readonly MultiResourceStorageRules Instance = new MultiResourceStorageRules();

	/// <summary>
	/// AddMode and RemoveMode share one enum validator. ViaBuffs uses BuffMultiProxyRules, which is
	/// why the Logic namespace is imported.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseOptional) {
				["ResourceStorages"] = BasicType.Array(ID<PartComponentRules>.Instance),
				["ViaBuffs"] = BuffMultiProxyRules.Instance,
				["AddMode"] = GameEnums.MultiResourceStorageMode,
				["RemoveMode"] = GameEnums.MultiResourceStorageMode,
				["CycleStorageOnAdd"] = BasicType.Bool,
				["CycleStorageOnRemove"] = BasicType.Bool,
				["LimitMaxResources"] = BasicType.Int,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseResourceStorageRules.BaseRequired;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "MultiResourceStorage";

	public MultiResourceStorageRules() { }
}
