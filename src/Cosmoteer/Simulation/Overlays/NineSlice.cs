/*
 * Validates a nine-slice drawing: nine sprites for the corners, edges and center plus border
 * settings, every key optional. SimGui uses the shared instance for its part and salvage
 * highlights.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

internal sealed class NineSlice : GroupValidatable
{
    /// <summary>
    /// Borders and Bleed both use the Halfling GUI borders validator, and the last two keys are
    /// plain floats.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>
        {
            { "TopLeftSprite", Sprite.Instance },
            { "TopSprite", Sprite.Instance },
            { "TopRightSprite", Sprite.Instance },
            { "LeftSprite", Sprite.Instance },
            { "CenterSprite", Sprite.Instance },
            { "RightSprite", Sprite.Instance },
            { "BottomLeftSprite", Sprite.Instance },
            { "BottomSprite", Sprite.Instance },
            { "BottomRightSprite", Sprite.Instance },
            { "Borders", Halfling.Gui.Borders.Instance },
            { "Bleed", Halfling.Gui.Borders.Instance },
            { "EdgeCenterUPerWidth", BasicType.Float },
            { "EdgeCenterVPerHeight", BasicType.Float }
        }
    );
    public static readonly NineSlice Instance = new();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get { return _optional; }
    }

    /// <summary>
    /// The name is the type's own and matches none of the SimGui keys that refer to it.
    /// </summary>
    public override string Name
    {
        get { return "NineSlice"; }
    }
}
