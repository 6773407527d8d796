/*
 * A status modifier whose required nodes add a float Exponent to ModificationMode; its optional
 * nodes stay those of StatusModifier.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal class StatusExponentModifier : StatusModifier
{
    public override string Name => "StatusExponent";

    /// <summary>
    /// Refers to the hiding field below, not to the leaf table that StatusModifier returns.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;

    protected static readonly new ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>(ValueModifier.Leaf.BaseRequired) { { "Exponent", BasicType.Float } });

    public static readonly new StatusExponentModifier Instance = new();
}
