/*
 * Lists the optional keys of an inner rect provider: a size given as a vector or as separate width
 * and height floats, a mode enum, two Borders paddings and a clip flag.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class InnerRectProvider : GroupValidatable
{
    /// <summary>
    /// The table does not tie InnerRectSize to InnerRectWidth or InnerRectHeight; each is an
    /// independent optional entry.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>
    {
        { "InnerRectSize", Vector2.Instance },
        { "InnerRectWidth", BasicType.Float },
        { "InnerRectHeight", BasicType.Float },
        { "InnerRectMode", GameEnums.InnerRectMode },
        { "BorderPadding", Borders.Instance },
        { "RemainderPadding", Borders.Instance },
        { "ClipInnerRect", BasicType.Bool },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly InnerRectProvider Instance = new();
    public override string Name => "InnerRectProvider";
}
