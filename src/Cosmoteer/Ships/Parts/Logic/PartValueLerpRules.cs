/*
 * Validation schema for a value-lerp leaf component. InputValue must name another part component.
 * Optional input and output ranges take modifiable floats, with separate flags to clamp each side.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartValueLerpRules : PartComponentRules.Leaf
{
    public static readonly PartValueLerpRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"InputValue", ID<PartComponentRules>.Instance}
    });

    /// <summary>
    /// Range bounds are validated as ModifiableFloat, so each bound may be a modifiable value
    /// rather than a plain number. Nothing in this table checks that a range is ascending or
    /// non-empty.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
    {
        {"InputRange", Range.Instance(ModifiableFloat.Instance)},
        {"OutputRange", Range.Instance(ModifiableFloat.Instance)},
        {"ClampInput", BasicType.Bool},
        {"ClampOutput", BasicType.Bool},
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "ValueLerp";
}
