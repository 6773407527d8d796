/*
 * Validation schema for a trigger component tied to a watched value. ValueSource is required and
 * checked as a component value reference. TriggerOnIncrease and TriggerOnDecrease are optional
 * booleans, and the rest of the options come from the operational base table.
 */
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartValueChangeTriggerRules : OperationalPartComponentRules
{
    public static readonly PartValueChangeTriggerRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"ValueSource", ComponentValueReferenceRules.Instance}
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        {"TriggerOnIncrease", BasicType.Bool},
        {"TriggerOnDecrease", BasicType.Bool},
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "ValueChangeTrigger";
}
