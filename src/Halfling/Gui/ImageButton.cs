using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="ImageButton"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class ImageButton : Button
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "ImageButton";

    /// <summary>
    /// Gets an instance of the <see cref="ImageButton"/> class.
    /// </summary>
    public static readonly ImageButton Instance = new();
    
    /// <summary>
    /// Extends Button's entries with an image area and sprite, so all text renderer and click
    /// entries stay valid.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "ImageRectController", InnerRectProvider.Instance },
            { "ImageSprite", WidgetSingleSprite.Instance }
        }
    );
}
