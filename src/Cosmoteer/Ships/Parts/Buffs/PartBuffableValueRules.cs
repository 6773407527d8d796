using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Buffs;


/// <summary>
/// Validation class for PartPartBuffableValue.
/// </summary>
/// <remarks>
/// <b>Value</b> - ModifiableFloat (Optional)
/// <b>IncludeInBlueprints</b> - Boolean (Optional)
/// </remarks>
internal sealed class PartBuffableValueRules : PartComponentRules.Leaf
{
	/// <summary>
	/// Optional nodes.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Both fields are optional, so a component with neither field is still valid.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
        { "Value", ModifiableFloat.Instance },
        { "IncludeInBlueprints", BasicType.Bool },
    });


	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly PartBuffableValueRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "BuffableValue";
}
