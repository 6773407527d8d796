/*
 * Validation schema for a tween component switched by a toggle. IsOnToggle names the controlling
 * component, and OnTweenDuration and OffTweenDuration are required floats. OffValue, OnValue and
 * StartingValue are optional floats.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartValueTweenRules : OperationalPartComponentRules
{
    public static readonly PartValueTweenRules Instance = new();

    /// <summary>
    /// The durations are plain floats here, so this table rejects neither zero nor negative values.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"IsOnToggle", ID<PartComponentRules>.Instance},
        {"OnTweenDuration", BasicType.Float},
        {"OffTweenDuration", BasicType.Float},
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        {"OffValue", BasicType.Float},
        {"OnValue", BasicType.Float},
        {"StartingValue", BasicType.Float},
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "ValueTween";
}
