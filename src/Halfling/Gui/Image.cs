using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="Image"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class Image : StaticWidget
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    
    /// <inheritdoc />
    public override string Name => "Image";

    /// <summary>
    /// Gets an instance of the <see cref="Image"/> class.
    /// </summary>
    public static readonly Image Instance = new();
    
    /// <summary>
    /// Adds Sprite to the StaticWidget entries. A key already present in the copied base map would
    /// throw during type initialisation.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "Sprite", WidgetSingleSprite.Instance }
        }
    );
}
