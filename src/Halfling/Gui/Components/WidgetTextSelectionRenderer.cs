/*
 * Text selection renderer options add a highlight Color and a clip flag to the widget component
 * base keys.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetTextSelectionRenderer : WidgetComponent
{
    /// <summary>
    /// Clip uses the same bool validator as the caret renderer's Clip key.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "HighlightColor", Color.Instance },
        { "Clip", BasicType.Bool },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetTextSelectionRenderer Instance = new();
    public override string Name => "WidgetTextSelectionRenderer";
}
