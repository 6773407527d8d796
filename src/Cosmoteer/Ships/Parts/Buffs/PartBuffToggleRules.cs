using System.Collections.ObjectModel;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Buffs;


/// <summary>
/// Validation class for PartPartBuffToggle.
/// </summary>
/// <remarks>
/// <b>MinBuffValue</b> - Float (Optional)<br />
/// <b>MaxBuffValue</b> - Float (Optional)<br />
/// <b>Invert</b> - Boolean (Optional)
/// </remarks>
internal sealed class PartBuffToggleRules : PartComponentRules.Leaf
{
	/// <summary>
	/// Optional nodes.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Min and max are separate optional floats. Nothing here checks that min is not greater than
	/// max.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
        { "MinBuffValue", BasicType.Float },
        { "MaxBuffValue", BasicType.Float },
        { "Invert", BasicType.Bool },
    });


	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly PartBuffToggleRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "BuffToggle";
}
