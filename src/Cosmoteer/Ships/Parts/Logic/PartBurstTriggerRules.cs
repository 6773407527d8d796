/*
 * Validates a burst trigger, reported under the name BurstTrigger. It must name the trigger
 * component and give a modifiable burst count and a modifiable burst delay, and its optional
 * entries are exactly the operational base table, returned as the same instance.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.PartBurstTrigger.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartBurstTriggerRules : OperationalPartComponentRules {
	public static readonly PartBurstTriggerRules Instance = new();
	public override string Name => "BurstTrigger";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ Trigger_, ID<PartComponentRules>.Instance },
		{ BurstCount_, ModifiableInt.Instance },
		{ BurstDelay_, ModifiableTime.Instance },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => OperationalPartComponentRules.BaseOptional;
}
