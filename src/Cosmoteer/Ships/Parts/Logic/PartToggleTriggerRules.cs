/*
 * Schema for a ToggleTrigger part component: a required Toggle, checked as the ID of another part
 * component, and three optional flags added to the operational component optionals.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartToggleTriggerRules : OperationalPartComponentRules
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			{ "Toggle", ID<PartComponentRules>.Instance }
		});

	/// <summary>
	/// TriggerWhenOn, TriggerWhenOff and AllowOperationalBypass are only type-checked as booleans.
	/// No combination of them is rejected by this schema.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "TriggerWhenOn", BasicType.Bool },
			{ "TriggerWhenOff", BasicType.Bool },
			{ "AllowOperationalBypass", BasicType.Bool }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	public static readonly PartToggleTriggerRules Instance = new();
	public override string Name => "ToggleTrigger";
}
