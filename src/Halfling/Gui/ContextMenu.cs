using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="ContextMenu"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class ContextMenu : ScrollBox
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "ContextMenu";

    /// <summary>
    /// Gets an instance of the <see cref="ContextMenu"/> class.
    /// </summary>
    public static readonly ContextMenu Instance = new();
    
    /// <summary>
    /// Lists only these three entries. The map is not built from a copied base map.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>
        {
            { "RectController", WidgetRelativeRectController.Instance },
            { "FocusController", WidgetMenuFocusController.Instance },
            { "ActiveStateAudio", WidgetActiveStateAudio.Instance }
        }
    );
}
