/*
 * SegmentedProgressBar schema. It requires the shared ShowProgressFor plus a SegmentCount checked
 * by ModifiableInt. Its optional set is the shared one plus PerSegmentColor and the same three
 * colors that ProgressBar uses.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.UI;

internal sealed class PartSegmentedProgressBarRules : BasePartProgressBarRules
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>(BaseRequired)
        {
            { "SegmentCount", ModifiableInt.Instance }
        });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "PerSegmentColor", BasicType.Bool },
            { "LowColor", Color.Instance },
            { "HighColor", Color.Instance },
            { "FullColor", Color.Instance }
        });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Static field initializers run in textual order, so Instance is created only after both
    /// dictionaries above are assigned.
    /// </summary>
    public static readonly PartSegmentedProgressBarRules Instance = new();

    public override string Name => "SegmentedProgressBar";
}
