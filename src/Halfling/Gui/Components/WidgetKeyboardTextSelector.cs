/*
 * Lists optional keys for keyboard text selection on top of the widget component base. These are
 * hold-to-repeat settings with two Time intervals, navigation and selection keys each checked as
 * an input button, and a flag for IME text composition.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetKeyboardTextSelector : WidgetComponent
{
    /// <summary>
    /// Every key binding shares IInputButton.Instance. Holdable is a plain bool, and the table does
    /// not make the repeat intervals depend on it.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "Holdable", BasicType.Bool },
        { "HoldInitialRepeatInterval", Time.Instance },
        { "HoldRepeatInterval", Time.Instance },
        { "PrevKey", IInputButton.Instance },
        { "NextKey", IInputButton.Instance },
        { "UpKey", IInputButton.Instance },
        { "DownKey", IInputButton.Instance },
        { "BeginKey", IInputButton.Instance },
        { "EndKey", IInputButton.Instance },
        { "SelectAllKey", IInputButton.Instance },
        { "AppendSelectionKey", IInputButton.Instance },
        { "DisableDuringImeTextComposition", BasicType.Bool },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetKeyboardTextSelector Instance = new();
    public override string Name => "WidgetKeyboardTextSelector";
}
