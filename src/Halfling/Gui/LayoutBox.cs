using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="LayoutBox"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal class LayoutBox : StaticWidget
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    
    /// <inheritdoc />
    public override string Name => "LayoutBox";

    /// <summary>
    /// Gets an instance of the <see cref="LayoutBox"/> class.
    /// </summary>
    public static readonly LayoutBox Instance = new();

    /// <summary>
    /// Gets the optional sub-nodes available to <see cref="LayoutBox"/> inheritors.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>(StaticWidget.BaseOptional)
        {
            { "DockedChildren", WidgetDockedChildren.Instance },
            { "Children", WidgetLayoutChildren.Instance },
            { "ChildMask", NineSlicedMask.Instance }
        }
    );
}
