/*
 * Rules for a blueprint arc sprite. A radius, an arc angle, a sprite and an integer segment count
 * are required. An optional VisibilityToggle ID is added to the optional set inherited from
 * ChainablePartComponentRules.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Blueprints.Graphics;

internal sealed class BlueprintPartArcSpriteRules : ChainablePartComponentRules
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "Radius", BasicType.Float },
            { "Arc", Angle.Instance },
            { "Sprite", Sprite.Instance },
            { "SpriteSegments", BasicType.Int }
        });

    /// <summary>
    /// Copying BaseOptional first keeps the inherited entries. A name clash with any of them would
    /// make Add throw during type initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "VisibilityToggle", ID<PartComponentRules>.Instance }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "ArcSprite";

    public static readonly BlueprintPartArcSpriteRules Instance = new();
}
