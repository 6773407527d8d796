/*
 * Declares the "Minimap" schema as one table of eight keys: a view-rectangle nine-slice, pip and
 * north-arrow sprites, a nested grid schema, a shroud material and a float edge size.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.BackGrounds;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

namespace ObjectText.Analyzer.Cosmoteer.Game;

internal sealed class MinimapRules : GroupValidatable
{
    public static readonly MinimapRules Instance = new();

    public override string Name => "Minimap";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Reached from GameGuiRules under its "Minimap" key; every key here sits in the required
    /// table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "ViewRectNineSlice", NineSlice.Instance },
        { "FriendlyPipSprite", Sprite.Instance },
        { "NeutralPipSprite", Sprite.Instance },
        { "EnemyPipSprite", Sprite.Instance },
        { "NorthArrowSprite", Sprite.Instance },
        { "Grid", GridRules.Instance },
        { "ShroudMaterial", Material.Instance },
        { "SightMaskEdgeSize", BasicType.Float }
    });
}
