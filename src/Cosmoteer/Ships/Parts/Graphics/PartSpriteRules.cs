/*
 * Defines the Sprite component schema and exposes its tables as protected statics so subclasses
 * such as SpriteGrid can extend them. A render layer is required. One group of four alternative
 * keys covers single, random, damage-level and random damage-level sprites. The optional tables
 * add UV rotation, construction-as-damage, animation-reset and color-source keys.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal class PartSpriteRules : OperationalChainablePartComponentRules
{
    public static readonly PartSpriteRules Instance = new();

    public          override string       Name                  => "Sprite";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;

    protected override (string[], Validatable[])[] RequiredAlternativePairs => _requiredAlternative;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
    
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(
        new Dictionary<string, Validatable>
        {
            ["Layer"] = ID<ShipRenderLayerRules>.Instance,
        });

    /// <summary>
    /// Validators line up with names by index, and RandomDamageLevels nests arrays: an array whose
    /// elements are damage-level arrays.
    /// </summary>
    private static readonly (string[], Validatable[])[] _requiredAlternative =
    [
        (
            ["AtlasSprite", "RandomAtlasSprite", "DamageLevels", "RandomDamageLevels"],
            [
                AtlasSprite.Instance,
                BasicType.Array(AtlasSprite.Instance),
                BasicType.Array(AtlasSprite.Instance),
                BasicType.Array(BasicType.Array(AtlasSprite.Instance))
            ]
        ),
    ];

    /// <summary>
    /// The base table is named explicitly because plain BaseOptional here means this field, which
    /// is still null during its own initialization. The Dictionary copy constructor throws on null.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptional)
        {
            ["RandomUVRotation"]             = BasicType.Bool,
            ["UseConstructionProgressAsDamage"] = BasicType.Bool,
        });
    
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(
        new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptionalNullable)
        {
            ["ResetAnimationTrigger"] = ID<PartComponentRules>.Instance,
            ["GetColorFrom"]          = ID<PartComponentRules>.Instance,
        });
}
