/*
 * Validation rules for a ThresholdTrigger leaf. It requires an AmountFrom component reference and
 * may bound it with plain float MinAmount and MaxAmount and invert it with a bool.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartThresholdTriggerRules : PartComponentRules.Leaf
{
    public static readonly PartThresholdTriggerRules Instance = new PartThresholdTriggerRules();
    public override string Name => "ThresholdTrigger";

    /// <summary>
    /// AmountFrom must be an ID of a PartComponentRules entry, and it is the only required node
    /// reported by this override.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable> { { "AmountFrom", ID<PartComponentRules>.Instance } });

    /// <summary>
    /// MinAmount and MaxAmount are both optional and are checked only as floats, independently of
    /// each other. Invert is a bool.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional)
    {
        { "MinAmount", BasicType.Float }, { "MaxAmount", BasicType.Float }, { "Invert", BasicType.Bool }
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
