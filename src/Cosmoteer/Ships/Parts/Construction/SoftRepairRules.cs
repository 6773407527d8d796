using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using static ObjectText.Analyzer.GameEnums;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Construction;


/// <summary>
/// Validation rules for SoftRepair.
/// </summary>
/// <remarks>
/// <b>RepairType</b> - SoftRepairType (Required)
/// </remarks>
internal class SoftRepairRules : GroupValidatable
{
	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly SoftRepairRules Instance = new();


	/// <summary>
	/// Shared node rules.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>
	{
		{ "RepairType", SoftRepairType },
	});


	/// <summary>
	/// The node rules for SoftRepair.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;


	/// <summary>
	/// A public constructor, so subclasses and other code can create instances in addition to
	/// Instance.
	/// </summary>
	public SoftRepairRules() { }


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "SoftRepair";
}
