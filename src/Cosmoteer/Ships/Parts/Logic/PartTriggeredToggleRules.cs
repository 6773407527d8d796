/*
 * Schema for a TriggeredToggle component: optional OnTrigger and OffTrigger component IDs and a
 * StartsOn flag, added to the operational optionals.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartTriggeredToggleRules : OperationalPartComponentRules
{
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "OnTrigger", ID<PartComponentRules>.Instance },
			{ "OffTrigger", ID<PartComponentRules>.Instance },
			{ "StartsOn", BasicType.Bool }
		});

	/// <summary>
	/// Only the optional table is overridden here; the required nodes come from the base class.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	public static readonly PartTriggeredToggleRules Instance = new();
	public override string Name => "TriggeredToggle";
}
