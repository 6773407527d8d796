/*
 * Schema for a Timer part component. Duration is required as a modifiable time. Start, stop and
 * reset triggers and flags such as AutoStart, Repeats and StartExpired are optional, and each of
 * the three triggers is checked only as the ID of another part component.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartTimerRules : OperationalPartComponentRules
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			{ "Duration", ModifiableTime.Instance }
		});

	/// <summary>
	/// Copied from BaseOptional before the timer keys are added, so a key repeated from the base
	/// set would throw at type initialization.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "AutoStart", BasicType.Bool },
			{ "Repeats", BasicType.Bool },
			{ "StartTrigger", ID<PartComponentRules>.Instance },
			{ "StopTrigger", ID<PartComponentRules>.Instance },
			{ "ResetTrigger", ID<PartComponentRules>.Instance },
			{ "DurationAfterResetTrigger", ModifiableFloat.Instance },
			{ "TriggerWhenStarted", BasicType.Bool },
			{ "StartExpired", BasicType.Bool },
			{ "InvertToggle", BasicType.Bool }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	public static readonly PartTimerRules Instance = new();
	public override string Name => "Timer";
}
