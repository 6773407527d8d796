/*
 * Lists the nodes of an ion energy storage. It uses the storage base required table unchanged and
 * adds one float option to a copy of the storage base optional list.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class IonEnergyStorageRules : BaseResourceStorageRules
{
	public static readonly IonEnergyStorageRules Instance = new IonEnergyStorageRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(BaseResourceStorageRules.BaseOptional) {
				["ReductionFactorPerBeam"] = BasicType.Float,
			});

	/// <summary>
	/// Returns the shared base table itself rather than a copy, so a required node for this class
	/// alone would need a new table.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseResourceStorageRules.BaseRequired;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "IonEnergyStorage";

	public IonEnergyStorageRules() { }
}
