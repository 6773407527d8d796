/*
 * Lets a widget name a cursor for its highlighted and pressed states, both validated by the Cursor
 * type from the Windows namespace. That makes three keys with Active, and one Instance is shared.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetInputStateCursors : WidgetComponent
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
		{"HighlightedCursor", ObjectText.Analyzer.Halfling.Windows.Cursor.Instance},
		{"PressedCursor", ObjectText.Analyzer.Halfling.Windows.Cursor.Instance},
    });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetInputStateCursors Instance = new WidgetInputStateCursors();

    public override string Name => "WidgetInputStateCursors";
}
