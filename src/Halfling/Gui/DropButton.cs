using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="DropButton"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal class DropButton : Button
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    
    /// <inheritdoc />
    public override string Name => "DropButton";

    /// <summary>
    /// Gets an instance of the <see cref="DropButton"/> class.
    /// </summary>
    public static readonly DropButton Instance = new();

    /// <summary>
    /// Gets the optional sub-nodes available to <see cref="DropButton"/> inheritors.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>(Button.BaseOptional)
        {
            { "FocusController", WidgetMouseFocusController.Instance },
            { "FocusStateAudio", WidgetFocusStateAudio.Instance },
            { "ArrowRectController", InnerRectProvider.Instance },
            { "TargetShownNineSlice", WidgetNineSlice.Instance },
            { "TargetHiddenNineSlice", WidgetNineSlice.Instance },
            { "TargetHiddenDisabledNineSlice", WidgetNineSlice.Instance },
            { "DropTargetController", WidgetDropTargetController.Instance },
            { "TargetRectController", WidgetRelativeRectController.Instance }
        }
    );
}
