/*
 * Validation rules for a ModeCycle leaf. All of its own keys are optional and are added on top of
 * the base optional table.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartModeCycleRules : PartComponentRules.Leaf
{
    public static readonly PartModeCycleRules Instance = new PartModeCycleRules();
    public override string Name => "ModeCycle";

    /// <summary>
    /// IncrementTrigger and DecrementTrigger are both checked by ComponentTriggerReferenceRules.
    /// ModeRange is a Range of ints, StartingMode is an int and Clamp is a bool.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string,
        Validatable>(BaseOptional)
    {
        { "IncrementTrigger", ComponentTriggerReferenceRules.Instance },
        { "DecrementTrigger", ComponentTriggerReferenceRules.Instance },
        { "ModeRange", Range.Instance(BasicType.Int) }, { "StartingMode", BasicType.Int }, { "Clamp", BasicType.Bool }
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
