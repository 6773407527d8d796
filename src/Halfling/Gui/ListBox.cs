using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="ListBox"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class ListBox : ScrollBox
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "ListBox";

    /// <summary>
    /// Gets an instance of the <see cref="ListBox"/> class.
    /// </summary>
    public static readonly ListBox Instance = new();
    
    /// <summary>
    /// Copies ScrollBox's entries and adds SelectionManager. The name is qualified with Components
    /// because the key shares the type's name.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "SelectionManager", Components.SelectionManager.Instance }
        }
    );
}
