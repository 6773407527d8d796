/*
 * Validates ToggledBlendSprites: situation toggles, a render layer and an array of ambiguous blend
 * sprite entries are all required. The inherited optional and optional-nullable tables gain a flag
 * for undefined blend sprites and a color source reference.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartToggledBlendSpritesRules : OperationalChainablePartComponentRules
{
    public static readonly PartToggledBlendSpritesRules Instance = new();

    public override string Name => "ToggledBlendSprites";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    
    /// <summary>
    /// SituationToggles is an array of component references, and AmbiguousSprites is an array
    /// checked element by element with the AmbiguousToggledBlendSprites rules. The table is not
    /// seeded from a base, so it holds only these three keys.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            ["SituationToggles"] = BasicType.Array(ID<PartComponentRules>.Instance),
            ["Layer"]            = ID<ShipRenderLayerRules>.Instance,
            ["AmbiguousSprites"] = BasicType.Array(AmbiguousToggledBlendSprites.Instance),
        });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            ["AllowUndefinedBlendSprites"] = BasicType.Bool,
        });

    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            ["GetColorFrom"] = ID<PartComponentRules>.Instance,
        });
}
