/*
 * Validates a damage trigger that has no required entries of its own. It adds two optional
 * modifiable integer bounds, MinDamage and MaxDamage, to the operational base entries, and because
 * RequiredNodes is not overridden, the operational default applies.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.PartDamageTrigger.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartDamageTriggerRules : OperationalPartComponentRules {
	public static readonly PartDamageTriggerRules Instance = new();
	public override string Name => "DamageTrigger";
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
		{ MinDamage_, ModifiableInt.Instance },
		{ MaxDamage_, ModifiableInt.Instance },
	});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
