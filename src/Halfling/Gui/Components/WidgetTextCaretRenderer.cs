/*
 * Text caret renderer options add a caret Color, a float width, a Time blink interval and a clip
 * flag to the widget component base keys.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetTextCaretRenderer : WidgetComponent
{
    /// <summary>
    /// BlinkInterval uses the same Time validator as the other interval keys in these components.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "CaretColor", Color.Instance },
        { "CaretWidth", BasicType.Float },
        { "BlinkInterval", Time.Instance },
        { "Clip", BasicType.Bool },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetTextCaretRenderer Instance = new();
    public override string Name => "WidgetTextCaretRenderer";
}
