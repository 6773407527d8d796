/*
 * Describes a status resistance whose two children, Value and Duration, are both optional ranges
 * over modifiable floats; no required names are declared.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using static ObjectText.Analyzer.Range;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses;

internal sealed class StatusResistance : GroupValidatable
{
    #region Optional Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _optional =
        new(new Dictionary<string, Validatable>()
        {
            ["Value"] = Range.Instance(ModifiableFloat.Instance),
            ["Duration"] = Range.Instance(ModifiableFloat.Instance),
        });
    
    /// <summary>
    /// Only OptionalNodes is overridden here; RequiredNodes is left to the GroupValidatable base.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; } = _optional;
    #endregion

    public override string Name => "StatusResistance";
    
    public static readonly StatusResistance Instance = new();
    public StatusResistance() {}
}
