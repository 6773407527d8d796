/*
 * A status exponent modifier that also requires a Scale and may take a Basis, both floats.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal sealed class ScaledStatusExponentModifier : StatusExponentModifier
{
    public override string Name => "ScaledStatusExponent";

    /// <summary>
    /// Builds on the exponent table, giving ModificationMode, Exponent and Scale.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired) { { "Scale", BasicType.Float } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// BaseOptional resolves to StatusModifier's table, so the optional nodes are MinValue,
    /// MaxValue, ValueType, BaseStatusValue and Basis.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) { { "Basis", BasicType.Float } });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly new ScaledStatusExponentModifier Instance = new();
}
