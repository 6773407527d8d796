/*
 * ProgressBar schema: it takes the shared progress bar required set as is and extends the shared
 * optional set with three colors.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.UI;

internal sealed class PartProgressBarRules : BasePartProgressBarRules
{
    public static readonly PartProgressBarRules Instance = new();

    public override string Name => "ProgressBar";
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;

    /// <summary>
    /// BaseOptional resolves to BasePartProgressBarRules.BaseOptional here, so Height, Invert and
    /// ValueRange are included alongside the three colors.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "LowColor", Color.Instance },
            { "HighColor", Color.Instance },
            { "FullColor", Color.Instance }
        });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
