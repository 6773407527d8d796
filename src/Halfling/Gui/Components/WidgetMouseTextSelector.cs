/*
 * Adds mouse text selection options to the widget component base: the mouse button and append key
 * as input buttons, a Time limit for double-click word selection, and an IME composition flag.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetMouseTextSelector : WidgetComponent
{
    /// <summary>
    /// AppendSelectionKey and DisableDuringImeTextComposition use the same validators as the
    /// keyboard selector's keys of those names.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "MouseButton", IInputButton.Instance },
        { "AppendSelectionKey", IInputButton.Instance },
        { "DoubleClickWordSelectMaxInterval", Time.Instance },
        { "DisableDuringImeTextComposition", BasicType.Bool },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetMouseTextSelector Instance = new();
    public override string Name => "WidgetMouseTextSelector";
}
