/*
 * Describes the keys a filled rect provider group may hold, all of them optional: a horizontal and
 * a vertical fill mode from the game enums, and a MinSize vector.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class FilledRectProvider : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>
    {
        { "HorizontalFillMode", GameEnums.HorizontalFillMode },
        { "VerticalFillMode", GameEnums.VerticalFillMode },
        { "MinSize", Vector2.Instance },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly FilledRectProvider Instance = new();
    public override string Name => "FilledRectProvider";
}
