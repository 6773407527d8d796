/*
 * Rules for toggled blend sprites on a blueprint. It requires an array of situation toggle IDs and
 * an array of toggled ambiguous sprite sets. Location and an undefined-sprite switch are optional
 * additions to the base set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Blueprints.Graphics;

internal sealed class BlueprintPartToggledBlendSpritesRules : PartComponentRules.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "SituationToggles", BasicType.Array(ID<PartComponentRules>.Instance) },
            { "AmbiguousSprites", BasicType.Array(AmbiguousToggledBlendSprites.Instance) }
        });

    /// <summary>
    /// Shares its Location and AllowUndefinedBlendSprites entries with the blueprint blend sprite
    /// rules, but has none of their category, rect type, wall or cell offset settings.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "Location", Vector2.Instance },
            { "AllowUndefinedBlendSprites", BasicType.Bool }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "BlueprintToggledBlendSprites";

    public static readonly BlueprintPartToggledBlendSpritesRules Instance = new();
}
