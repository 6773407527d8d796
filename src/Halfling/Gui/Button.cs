using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="Button"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal class Button : GroupValidatable
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    
    /// <inheritdoc />
    public override string Name => "Button";

    /// <summary>
    /// Gets an instance of the <see cref="Button"/> class.
    /// </summary>
    public static readonly Button Instance = new();

    /// <summary>
    /// Gets the list of sub-nodes that inheritors of this element can add to a parent. 
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>
        {
            { "StateNormalTextRenderer", WidgetTextRenderer.Instance },
            { "StateHighlightedTextRenderer", WidgetTextRenderer.Instance },
            { "StatePressedTextRenderer", WidgetTextRenderer.Instance },
            { "StateDisabledTextRenderer", WidgetTextRenderer.Instance },
            { "ClickController", WidgetClickController.Instance },
            { "ClickAudio", WidgetTriggeredAudio.Instance },
            { "Text", BasicType.String },
            { "TextProvider", ITextProvider.Instance },
            { "Hotkey", IInputButton.Instance }
        }
    );
}
