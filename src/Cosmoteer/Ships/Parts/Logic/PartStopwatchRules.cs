/*
 * Validation rules for a Stopwatch operational component. It requires a float Max and has optional
 * settings for time scaling, start value, reset on operational-state changes, and a reset trigger
 * named by component ID.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartStopwatchRules : OperationalPartComponentRules
{
    public static readonly PartStopwatchRules Instance = new PartStopwatchRules();
    public override string Name => "Stopwatch";

    /// <summary>
    /// Max is the only required node and is checked as a plain float.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable> { { "Max", BasicType.Float } });

    /// <summary>
    /// ResetOnOperational and ResetOnNotOperational are separate bools. ResetTrigger must be a
    /// PartComponentRules ID, and the two numeric options are plain floats added to a copy of
    /// BaseOptional.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional)
    {
        { "TimeScaleMultiplier", BasicType.Float }, { "StartValue", BasicType.Float },
        { "ResetOnOperational", BasicType.Bool }, { "ResetOnNotOperational", BasicType.Bool },
        { "ResetTrigger", ID<PartComponentRules>.Instance }
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
