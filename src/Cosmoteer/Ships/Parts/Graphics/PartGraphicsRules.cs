/*
 * Validation schema for the main part Graphics component. It does not override RequiredNodes, so
 * its required set is whatever the base class supplies. It adds a small optional table plus a
 * large optional-nullable table whose sprite slots (floor, walls, roof, doodads, lighting) each
 * validate through the nested DamageLevelSprites group. That group requires a DamageLevels
 * atlas-sprite array and a render layer.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartGraphicsRules : OperationalChainablePartComponentRules
{
    public static readonly PartGraphicsRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptional)
    {
        {"AnimationSpeedFactorRenormalize", Range.Instance(BasicType.Float)},
        {"ShowToggledDoodadsWhenNotOperational", BasicType.Bool},
        {"UseConstructionProgressAsDamage", BasicType.Bool},
    });
    /// <summary>
    /// Toggle and trigger entries are component IDs. Every sprite slot below shares the single
    /// DamageLevelSprites instance, so changing that schema affects all of them at once.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptionalNullable)
    {
        {"DoodadToggle", ID<PartComponentRules>.Instance},
        {"AnimationToggle", ID<PartComponentRules>.Instance},
        {"AnimationSpeedFactor", ID<PartComponentRules>.Instance},
        {"ResetAnimationTrigger", ID<PartComponentRules>.Instance},
        {"GetColorFrom", ID<PartComponentRules>.Instance},
        {"Floor", DamageLevelSprites.Instance},
        {"OperationalDoodad", DamageLevelSprites.Instance},
        {"NonOperationalDoodad", DamageLevelSprites.Instance},
        {"ToggleOnDoodad", DamageLevelSprites.Instance},
        {"ToggleOffDoodad", DamageLevelSprites.Instance},
        {"OperationalLighting", DamageLevelSprites.Instance},
        {"Walls", DamageLevelSprites.Instance},
        {"WallsStencil", DamageLevelSprites.Instance},
        {"Roof", DamageLevelSprites.Instance},
        {"OperationalRoofDoodad", DamageLevelSprites.Instance},
        {"NonOperationalRoofDoodad", DamageLevelSprites.Instance},
        {"OperationalRoofLighting", DamageLevelSprites.Instance},
    });

    public override string Name => "Graphics";
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    internal sealed class DamageLevelSprites : GroupValidatable
    {
        /// <summary>
        /// Declared new to hide an inherited Instance, so the slots above get this type's
        /// singleton.
        /// </summary>
        public new static readonly DamageLevelSprites Instance = new();

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {
            {"DamageLevels", BasicType.Array(Rendering.AtlasSprite.Instance) },
            {"Layer", ID<ShipRenderLayerRules>.Instance},
        });

        /// <summary>
        /// Copies the operational chainable component's base options before adding its own, so
        /// those keys are also accepted inside each sprite slot. MinDamageFraction and
        /// MaxDamageFraction are plain floats with nothing here relating them.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptional)
        {
            {"Offset", Vector2.Instance},
            {"RandomUVRotation", BasicType.Bool},
            {"MinDamageFraction", BasicType.Float},
            {"MaxDamageFraction", BasicType.Float},
        });

        public override string Name => "DamageLevelSprites";
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }
}
