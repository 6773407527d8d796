using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="DynamicWidget"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal class DynamicWidget : Widget
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    
    /// <inheritdoc />
    public override string Name => "DynamicWidget";
    
    /// <summary>
    /// Gets an instance of the <see cref="DynamicWidget"/> class.
    /// </summary>
    public static readonly DynamicWidget Instance = new();

    /// <summary>
    /// Gets the optional sub-nodes available to <see cref="DynamicWidget"/> inheritors.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>(Widget.BaseOptional)
        {
            { "StateNormalNineSlice", WidgetNineSlice.Instance },
            { "StateHighlightedNineSlice", WidgetNineSlice.Instance },
            { "StatePressedNineSlice", WidgetNineSlice.Instance },
            { "StateDisabledNineSlice", WidgetNineSlice.Instance },
            { "InputStateController", WidgetInputStateController.Instance },
            { "InputStateAudio", WidgetInputStateAudio.Instance }
        }
    );
}
