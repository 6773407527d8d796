/*
 * Holds two widget schemas. The click controller covers hold repeat, double-click timing and click
 * modes, and the drag controller adds MoveWhenBoundsChanged to BaseWidgetDragController's set.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetClickController : WidgetComponent
{
    /// <summary>
    /// Three timing keys are checked as Time, and HotkeyMode reuses the ClickMode enum validator.
    /// With Active the set has seven keys.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
	    {"Holdable", BasicType.Bool},
		{"HoldInitialRepeatInterval", Time.Instance },
		{"HoldRepeatInterval", Time.Instance },
		{"DoubleClickMaxInterval", Time.Instance },
		{"ClickMode", GameEnums.ClickMode},
		{"HotkeyMode", GameEnums.ClickMode},
    });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetClickController Instance = new WidgetClickController();

    public override string Name => "WidgetClickController";
}
	
    
internal sealed class WidgetDragController : BaseWidgetDragController
{
    /// <summary>
    /// Starts from BaseWidgetDragController.BaseOptional, so Active, MouseButton and DragCursor
    /// carry over, giving four keys.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseWidgetDragController.BaseOptional) {
        {"MoveWhenBoundsChanged", BasicType.Bool},
    });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetDragController Instance = new WidgetDragController();

    public override string Name => "WidgetDragController";
}
