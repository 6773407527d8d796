using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="ImageListItem"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class ImageListItem : ListItem
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "ImageListItem";

    /// <summary>
    /// Gets an instance of the <see cref="ImageListItem"/> class.
    /// </summary>
    public static readonly ImageListItem Instance = new();
    
    /// <summary>
    /// Adds the same image entries as ImageButton on top of ListItem's map. This keeps the
    /// SelectableButton and ListItem entries as well.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "ImageRectController", InnerRectProvider.Instance },
            { "ImageSprite", WidgetSingleSprite.Instance }
        }
    );
}
