using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="MenuBar"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class MenuBar : StaticWidget
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "MenuBar";

    /// <summary>
    /// Gets an instance of the <see cref="MenuBar"/> class.
    /// </summary>
    public static readonly MenuBar Instance = new();
    
    /// <summary>
    /// Adds Children to the copied StaticWidget entries. A key repeated from the base map would
    /// throw during type initialisation.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "Children", WidgetLayoutChildren.Instance },
        }
    );
}
