using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Crew;


/// <summary>
/// Validation rules for PartCrewDestinationProximityToggle.
/// </summary>
/// <remarks>
/// <b>Distance</b> - Float (Required)
/// </remarks>
internal sealed class CrewDestinationProximityToggleRules : PartComponentRules.Leaf
{
	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// Distance is the only field added. The class declares no nullable set, and its optional
	/// fields are exactly the inherited BaseOptional.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Distance", BasicType.Float },
	});


	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;


	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly CrewDestinationProximityToggleRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "CrewDestinationProximityToggle";
}
