/*
 * Validation schema for blend-sprite components. Its three protected tables (required, optional
 * and optional-nullable) serve both this class's overrides and its subclasses, which reuse or
 * extend them. The grid variant keeps the required and nullable tables and widens the optional
 * one. Both optional tables start as copies of the operational chainable base tables.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal class PartBlendSpriteRules : OperationalChainablePartComponentRules
{
    public static readonly PartBlendSpriteRules Instance = new();

    /// <summary>
    /// AmbiguousSprites and Layer must both be present, and each array element is checked by
    /// AmbiguousBlendSprite.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>
    {
        {"AmbiguousSprites", BasicType.Array(AmbiguousBlendSprite.Instance)},
        {"Layer", ID<ShipRenderLayerRules>.Instance},
    });
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptional)
    {
        {"AlwaysBlendWithSelf", BasicType.Bool},
        {"BlendCheckRectType", GameEnums.PartRectType},
        {"AllowUndefinedBlendSprites", BasicType.Bool},
        {"RequireExternalWallsToBlend", BasicType.Bool},
        {"UseConstructionProgressAsDamage", BasicType.Bool},
        {"CellOffset", IntVector2.Instance},
    });
    /// <summary>
    /// Kept apart from BaseOptional because it is returned through OptionalNullableNodes rather
    /// than OptionalNodes. Category IDs are checked one by one as an array.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptionalNullable)
    {
        {"BlendsWithCategories", BasicType.Array(ID<PartCategory>.Instance)},
        {"GetColorFrom", ID<PartComponentRules>.Instance},
    });

    public override string Name => "BlendSprite";
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
