/*
 * Validates ShieldArcsMimic: it must name a shield component and supply a continuous media effect
 * group. It may also add a fade-in flag and nullable references to components that scale effect
 * intensity and the red vertex color. The two optional tables extend the inherited ones, while the
 * required table stands alone.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartShieldArcsMimicRules : OperationalChainablePartComponentRules
{
    public static readonly PartShieldArcsMimicRules Instance = new();

    public override string Name => "ShieldArcsMimic";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes =>_required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes =>_optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    
    /// <summary>
    /// ContinuousEffects here is a key holding a media effect group, checked with the
    /// multi-media-effect rules rather than the ContinuousEffects component rules.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            ["Shield"]            = ID<PartComponentRules>.Instance,
            ["ContinuousEffects"] = MultiMediaEffectRules.Instance,
        });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            ["MimicFadeInStartTime"] = BasicType.Bool,
        });

    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            ["FactorMediaEffectsIntensityWith"] = ID<PartComponentRules>.Instance,
            ["FactorRedVertexColorWith"]        = ID<PartComponentRules>.Instance,
        });
}
