/*
 * Validates OpenCloseSprite: a render layer is required, and the open and closed states each get
 * an alternative group of a single-sprite key and a damage-levels key. The optional tables come
 * from OperationalChainablePartComponentRules unchanged, so the extra keys added by the plain
 * Sprite rules are not part of this schema.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartOpenCloseSpriteRules : OperationalChainablePartComponentRules
{
    public static readonly PartOpenCloseSpriteRules Instance = new();

    public override string Name                  => "OpenCloseSprite";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    
    protected override (string[], Validatable[])[] RequiredAlternativePairs => _requiredAlternative;
    
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
    
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            ["Layer"] = ID<ShipRenderLayerRules>.Instance,
        });

    /// <summary>
    /// Names and validators pair by position: the single-sprite key takes one AtlasSprite and the
    /// damage-levels key an array of them. Reordering one array without the other would mismatch
    /// them.
    /// </summary>
    private static readonly (string[], Validatable[])[] _requiredAlternative =
    [
        (["OpenAtlasSprite",   "OpenDamageLevels"],   [AtlasSprite.Instance, BasicType.Array(AtlasSprite.Instance)]),
        (["ClosedAtlasSprite", "ClosedDamageLevels"], [AtlasSprite.Instance, BasicType.Array(AtlasSprite.Instance)]),
    ];
}
