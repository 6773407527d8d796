/*
 * Rules for a blueprint blend sprite part component. An array of ambiguous blend sprites is
 * required. Location, the categories to blend with, the rect type for blend checks, the
 * undefined-sprite and external-wall switches, and a cell offset are optional additions to the
 * base set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using static ObjectText.Analyzer.GameEnums;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Blueprints.Graphics;

internal sealed class BlueprintPartBlendSpriteRules : PartComponentRules.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "AmbiguousSprites", BasicType.Array(AmbiguousBlendSprite.Instance) }
        });

    /// <summary>
    /// The copy uses the default comparer, so these keys compare case-sensitively. A key already
    /// present in BaseOptional would make Add throw.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "Location", Vector2.Instance },
            { "BlendsWithCategories", BasicType.Array(ID<PartCategory>.Instance) },
            { "BlendCheckRectType", PartRectType },
            { "AllowUndefinedBlendSprites", BasicType.Bool },
            { "RequireExternalWallsToBlend", BasicType.Bool },
            { "CellOffset", IntVector2.Instance }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "BlueprintBlendSprite";

    public static readonly BlueprintPartBlendSpriteRules Instance = new();
}
