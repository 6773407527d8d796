/*
 * Describes the DeathEffects part component schema, which declares no required keys because
 * RequiredNodes is not overridden here. Its tables extend the inherited optional and
 * optional-nullable sets with two scaling factors and a salvage flag. They also add media and hit
 * effect groups, plus references to the components those factors are taken from.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Effects;

internal sealed class PartDeathEffectsRules : OperationalChainablePartComponentRules
{
    public static readonly PartDeathEffectsRules Instance = new();

    public override string Name => "DeathEffects";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    
    /// <summary>
    /// MediaEffectsFactor and HitEffectsFactor use the modifiable float validator, while the
    /// suppression window is checked as a Time value rather than a plain float.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            ["MediaEffectsFactor"]            = ModifiableFloat.Instance,
            ["HitEffectsFactor"]              = ModifiableFloat.Instance,
            ["WhenSalvaged"]                  = BasicType.Bool,
            ["SuppressWhenSpawnedFromDestroyedTime"] = Time.Instance,
        });

    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            ["MediaEffects"]       = MultiMediaEffectRules.Instance,
            ["HitEffects"]         = MultiHitEffectRules.Instance,
            ["FactorMediaEffectsWith"]  = ID<PartComponentRules>.Instance,
            ["FactorHitEffectsWith"]    = ID<PartComponentRules>.Instance,
        });
}
