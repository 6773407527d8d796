/*
 * Describes what a drag-and-drop source may configure, from the triggering button and drag
 * threshold to the carried data and drop audio, through one shared Instance.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetDragAndDropSource : WidgetComponent
{
    /// <summary>
    /// Data is checked with BasicType.Any, so that key takes whatever the Any validator admits.
    /// With Active the set has seven keys.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
        {"MouseButton", IInputButton.Instance},
        {"DragThreshold", BasicType.Float},
        {"Data", BasicType.Any},
        {"ColorScaleWhileDragging", Color.Instance},
        {"DropSound", ISoundEffect.Instance},
        {"AudioGroup", AudioGroup.Instance}
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetDragAndDropSource Instance = new WidgetDragAndDropSource();

    public override string Name => "WidgetDragAndDropSource";
}
