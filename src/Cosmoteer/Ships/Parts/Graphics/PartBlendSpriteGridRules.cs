/*
 * Grid variant of the blend-sprite schema: it reuses the parent's required and nullable tables
 * unchanged and only adds an optional GridSpacing vector under its own component name.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartBlendSpriteGridRules : PartBlendSpriteRules
{
    /// <summary>
    /// Declared new to hide the parent's Instance, so PartBlendSpriteGridRules.Instance yields the
    /// grid rules.
    /// </summary>
    public static new readonly PartBlendSpriteGridRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        {"GridSpacing", Vector2.Instance},
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "BlendSpriteGrid";
}
