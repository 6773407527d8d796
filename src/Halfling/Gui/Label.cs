using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="Label"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal class Label : StaticWidget
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    
    /// <inheritdoc />
    public override string Name => "Label";

    /// <summary>
    /// Gets an instance of the <see cref="Label"/> class.
    /// </summary>
    public static readonly Label Instance = new();

    /// <summary>
    /// Gets the optional sub-nodes available to <see cref="Label"/> inheritors.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>(StaticWidget.BaseOptional)
        {
            { "TextRenderer", WidgetTextRenderer.Instance },
            { "Text", BasicType.String },
            { "TextProvider", ITextProvider.Instance }
        }
    );
}
