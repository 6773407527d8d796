/*
 * A status modifier requiring ModificationMode, a float range, and two float values named for
 * inside and outside that range. Its optional nodes are StatusModifier's.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal sealed class StatusToggledRangeModifier : StatusModifier
{
    public override string Name => "StatusToggledRange";

    /// <summary>
    /// Adds three keys to the one-entry leaf table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired) { { "AffectedValueRange", Range.Instance(BasicType.Float) }, { "InsideRangeValue", BasicType.Float }, { "OutsideRangeValue", BasicType.Float } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public static readonly new StatusToggledRangeModifier Instance = new();
}
