/*
 * Declares which nodes a PartCrew component accepts and which validator checks each one: two
 * required integer nodes, plus optional nodes made by copying the inherited BaseOptional table and
 * adding crew-specific entries. The RequiredNodes and OptionalNodes overrides return these shared
 * static tables, and the single Instance serves every use.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using static ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic.PartMultiToggleRules;
using static ObjectText.Analyzer.GameEnums;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Crew;


/// <summary>
/// Validation rules for PartPartCrew.
/// </summary>
internal sealed class PartCrewRules : OperationalPartComponentRules
{
	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// Both Crew and DefaultPriority must be present and are each checked as an integer.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Crew", BasicType.Int },
		{ "DefaultPriority", BasicType.Int },
	});


	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// The copy starts from BaseOptional and Add then appends each entry, so a key already in the
	/// base table throws during type initialization. The prerequisite arrays use ToggleRules and
	/// AccessWarningLevel, both brought in by the static imports above.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "OverridePriorityPart", ID<PartRules>.Instance },
        { "OverridePriorityKey", ID<PartComponentRules>.Instance },
        { "OverridePriorityName", KeyString.Instance },
		{ "PrerequisitesBeforeCrewing", BasicType.Array(ToggleRules.Instance) },
		{ "HighPriorityPrerequisites", BasicType.Array(ToggleRules.Instance) },
		{ "CrewDestinations", BasicType.Array(Vector2.Instance) },
		{ "CrewLocations", BasicType.Array(ID<PartComponentRules>.Instance) },
		{ "SwitchLocationInterval", Range.Instance(Time.Instance) },
		{ "AbandonOnStatusSeverity", BasicType.Int },
		{ "PrerequisitesUnmetAbandonDelay", Time.Instance },
		{ "AccessWarningLevel", AccessWarningLevel },
    });


	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly PartCrewRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "PartCrew";
}
