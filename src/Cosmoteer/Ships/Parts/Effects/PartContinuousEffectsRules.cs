/*
 * Declares the node schema for the ContinuousEffects part component. One MediaEffects node is
 * required and is checked against the multi-media-effect rules. Optional and optional-nullable
 * tables start from the inherited base tables and add this component's keys. The tables are static
 * and built once, each override returns one of them, and the shared Instance is the object callers
 * use.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Effects;

internal sealed class PartContinuousEffectsRules : OperationalChainablePartComponentRules
{
    public static readonly PartContinuousEffectsRules Instance = new();

    public override string Name => "ContinuousEffects";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    
    /// <summary>
    /// Not seeded from any base table, so MediaEffects is the only key this required table holds.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            ["MediaEffects"] = MultiMediaEffectRules.Instance,
        });

    /// <summary>
    /// Copies the inherited optional entries first, then the initializer sets each new key through
    /// the indexer. A key already present in BaseOptional would therefore be replaced rather than
    /// raise a duplicate-key error.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            ["MediaEffectsIntensityFactor"]    = ModifiableValues.ModifiableFloat.Instance,
            ["MediaEffectsRequireShipInView"]  = BasicType.Bool,
            ["ParentToShip"]                   = BasicType.Bool,
            ["UpdateMediaBuffs"]               = BasicType.Bool,
            ["PlayEndMediaOnNonOperational"]   = BasicType.Bool,
        });

    /// <summary>
    /// Built the same way from BaseOptionalNullable. StartMediaEffects and EndMediaEffects use the
    /// same multi-media-effect validator as the required MediaEffects node.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            ["FactorMediaEffectsIntensityWith"] = ID<PartComponentRules>.Instance,
            ["IntensityTweenDuration"]          = BasicType.Float,
            ["MinMediaEffectsIntensity"]        = BasicType.Float,
            ["MaxMediaEffectsZoom"]             = BasicType.Float,
            ["GetColorFrom"]                    = ID<PartComponentRules>.Instance,
            ["StartMediaEffects"]               = MultiMediaEffectRules.Instance,
            ["EndMediaEffects"]                 = MultiMediaEffectRules.Instance,
        });
}
