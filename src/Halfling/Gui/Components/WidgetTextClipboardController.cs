/*
 * Clipboard controller options add allow flags for copy and paste, plus a hotkey for each checked
 * as an input button, to the widget component base.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetTextClipboardController : WidgetComponent
{
    /// <summary>
    /// Flags and hotkeys are separate entries, so a hotkey is accepted even when its allow flag is
    /// false or absent.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "AllowCopy", BasicType.Bool },
        { "AllowPaste", BasicType.Bool },
        { "CopyHotkey", IInputButton.Instance },
        { "PasteHotkey", IInputButton.Instance },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetTextClipboardController Instance = new();
    public override string Name => "WidgetTextClipboardController";
}
