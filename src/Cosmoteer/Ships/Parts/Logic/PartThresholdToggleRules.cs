/*
 * Validation rules for a ThresholdToggle leaf. All of its own keys are optional: a ValueFrom
 * component reference, modifiable minimum and maximum amounts, and an Invert flag.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartThresholdToggleRules : PartComponentRules.Leaf
{
    public static readonly PartThresholdToggleRules Instance = new PartThresholdToggleRules();
    public override string Name => "ThresholdToggle";

    /// <summary>
    /// Unlike ThresholdTrigger, ValueFrom is optional here, and MinAmount and MaxAmount are
    /// ModifiableFloat rather than plain floats.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional)
    {
        { "ValueFrom", ID<PartComponentRules>.Instance }, { "MinAmount", ModifiableFloat.Instance },
        { "MaxAmount", ModifiableFloat.Instance }, { "Invert", BasicType.Bool }
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
