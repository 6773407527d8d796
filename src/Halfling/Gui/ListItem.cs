using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="ListItem"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal class ListItem : SelectableButton
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    /// <inheritdoc />
    public override string Name => "ListItem";

    /// <summary>
    /// Gets an instance of the <see cref="ListItem"/> class.
    /// </summary>
    public static readonly ListItem Instance = new();

    /// <summary>
    /// Gets the optional sub-nodes available to <see cref="ListItem"/> inheritors.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>(SelectableButton.BaseOptional)
        {
            { "SelectedNineSlice", WidgetNineSlice.Instance },
            { "SelectedTextRenderer", WidgetTextRenderer.Instance }
        }
    );
}
