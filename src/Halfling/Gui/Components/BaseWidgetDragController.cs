/*
 * Describes the optional nodes a drag controller may hold, through one shared Instance. Its
 * protected BaseOptional set is the base that WidgetDragController extends.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal class BaseWidgetDragController : WidgetComponent
{
    /// <summary>
    /// Copies Active from WidgetComponent, then adds two keys, for three in all.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
        {"MouseButton", IInputButton.Instance},
        {"DragCursor", ObjectText.Analyzer.Halfling.Windows.Cursor.Instance},
    });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    public static readonly BaseWidgetDragController Instance = new BaseWidgetDragController();

    public override string Name => "BaseWidgetDragController";
}
