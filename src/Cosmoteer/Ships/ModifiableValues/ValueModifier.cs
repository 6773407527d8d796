/*
 * Maps each value modifier type name to its rule object, passing "Type" to the base constructor,
 * and defines the abstract Leaf those rules share. Leaf holds the common tables: a required
 * ModificationMode, and optional MinValue and MaxValue. The status modifiers copy and extend these
 * through chains of hidden BaseRequired and BaseOptional fields.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal sealed class ValueModifier : TypeValidatable
{
    public override string Name => "ValueModifier";

    /// <summary>
    /// Holds twelve entries, keyed by the same strings the shown leaves return from Name. This
    /// dictionary uses the default comparer, so keys match case-sensitively.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>() { { "Buff", BuffModifier.Instance }, { "BuffRemap", BuffRemapModifier.Instance }, { "EffectScale", EffectScaleModifier.Instance }, { "NamedValue", NamedValueModifier.Instance }, { "NamedValueRemap", NamedValueRemapModifier.Instance }, { "ScaledBuff", ScaledBuffModifier.Instance }, { "ScaledEffectScale", ScaledEffectScaleModifier.Instance }, { "ScaledStatusExponent", ScaledStatusExponentModifier.Instance }, { "StatusExponent", StatusExponentModifier.Instance }, { "Status", StatusModifier.Instance }, { "StatusRemap", StatusRemapModifier.Instance }, { "StatusToggledRange", StatusToggledRangeModifier.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    public static readonly ValueModifier Instance = new();

    public ValueModifier() : base("Type") { }

    /// <summary>
    /// Both tables are made abstract again so each concrete modifier must name its own. Protected
    /// internal lets derived classes qualify them as ValueModifier.Leaf.BaseRequired.
    /// </summary>
    internal abstract class Leaf : AlternativeGroupValidatable
    {
        protected internal static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>() { { "ModificationMode", GameEnums.ValueModificationMode } });
        protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }

        protected internal static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>() { { "MinValue", BasicType.Float }, { "MaxValue", BasicType.Float } });
        protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

        protected Leaf() { }
    }
}
