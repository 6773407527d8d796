/*
 * Matches the single blend sprite schema but also requires DamageLevelSprites, an array whose
 * elements are each checked by AtlasSprite. The optional fields are the same three: the two damage
 * fractions and the rotation flag.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

internal sealed class AmbiguousToggledBlendSprites : GroupValidatable
{
    /// <summary>
    /// Both keys must be present, and each value is checked by the validator paired with it here.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"SituationCode", BasicType.String},
        {"DamageLevelSprites", BasicType.Array(AtlasSprite.Instance)}
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        {"MinDamageFraction", BasicType.Float},
        {"MaxDamageFraction", BasicType.Float},
        {"AllowRotation", BasicType.Bool}
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly AmbiguousToggledBlendSprites Instance = new();

    public override string Name => nameof(AmbiguousToggledBlendSprites);
}
