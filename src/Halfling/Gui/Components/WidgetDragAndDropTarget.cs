/*
 * Lists a drag-and-drop target's options: a DropCondition plus the same DropSound and AudioGroup
 * pair the source schema uses. That makes four keys with Active, validated through one shared
 * Instance.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetDragAndDropTarget : WidgetComponent
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
		{"DropCondition", DragAndDropCondition.Instance},
        {"DropSound", ISoundEffect.Instance},
        {"AudioGroup", AudioGroup.Instance}
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetDragAndDropTarget Instance = new WidgetDragAndDropTarget();

    public override string Name => "WidgetDragAndDropTarget";
}
