/*
 * Validates SpriteGrid by reusing the Sprite rules: the required layer, the sprite alternatives
 * and the nullable table are inherited. Only the optional table grows, gaining an integer grid
 * size and a float spacing.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartSpriteGridRules : PartSpriteRules
{
    /// <summary>
    /// The new modifier hides PartSpriteRules.Instance, so PartSpriteGridRules.Instance yields this
    /// subclass while the base name still yields the plain sprite rules.
    /// </summary>
    public static readonly new PartSpriteGridRules Instance = new();

    public override string Name => "SpriteGrid";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            ["GridSize"]    = IntVector2.Instance,
            ["GridSpacing"] = Vector2.Instance,
        });
}
