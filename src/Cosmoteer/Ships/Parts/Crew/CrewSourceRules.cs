using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Crew;


/// <summary>
/// Validation rules for PartCrewSource.
/// </summary>
/// <remarks>
/// <ul>
/// <li><b>Crew</b> - Int (Required)</li>
/// <li><b>IdleRect</b> - Rect (Optional)</li>
/// <li><b>ColorSRange</b> - Float (Range, Optional)</li>
/// <li><b>ColorVRange</b> - Float (Range, Optional)</li>
/// </ul>
/// </remarks>
internal sealed class CrewSourceRules : PartComponentRules.Leaf
{
	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// Crew is the single required field and must be an integer.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Crew", BasicType.Int },
	});


	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// The two color ranges take ranges built from plain floats, not modifiable floats. IdleRect
	/// takes a Rect value.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "IdleRect", Rect.Instance },
		{ "ColorSRange", Range.Instance(BasicType.Float) },
		{ "ColorVRange", Range.Instance(BasicType.Float) },
	});


	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly CrewSourceRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "CrewSource";
}
