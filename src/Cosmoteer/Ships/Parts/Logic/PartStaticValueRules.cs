/*
 * Validation rules for a StaticValue leaf. It requires a single float Value and accepts the base
 * optional nodes unchanged.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartStaticValueRules : PartComponentRules.Leaf
{
    public static readonly PartStaticValueRules Instance = new PartStaticValueRules();
    public override string Name => "StaticValue";

    /// <summary>
    /// Value is required and is a plain float, not a ModifiableFloat, so only the forms
    /// BasicType.Float accepts will pass.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable> { { "Value", BasicType.Float } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
