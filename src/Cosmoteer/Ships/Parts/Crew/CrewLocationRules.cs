using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Crew;


/// <summary>
/// Validation rules for PartCrewLocation.
/// </summary>
internal sealed class CrewLocationRules : ChainablePartComponentRules
{
	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Declares no required set. EnforceRotation is the only field this component adds beyond the
	/// inherited optional ones.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "EnforceRotation", BasicType.Bool },
	});


	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly CrewLocationRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "CrewLocation";
}
