using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="DropList"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class DropList : DropButton
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "DropList";

    /// <summary>
    /// Gets an instance of the <see cref="DropList"/> class.
    /// </summary>
    public static readonly DropList Instance = new();
    
    /// <summary>
    /// Builds on DropButton's map, which itself includes Button's entries. So a DropList accepts
    /// every Button and DropButton entry as well as these.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "ListBox", ListBox.Instance },
            { "MatchTextToSelection", BasicType.Bool },
            { "HideListWhenSelected", BasicType.Bool },
            { "AutoCenterOnSelected", BasicType.Bool }
        }
    );
}
