/*
 * Declares the fields a Particles media effect accepts: three required fields, a long list of
 * optional flags and numbers on top of the shared leaf fields, and two fields that may be given as
 * null.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class ParticleEffectRules : MediaEffectRules.Leaf {
    public static readonly ParticleEffectRules Instance = new();
    public override string Name => "Particles";

    public ParticleEffectRules() {}

    /// <summary>
    /// Def and EmitterDef are checked by the particle system and emitter validators. Bucket is
    /// checked as the same ID kind under which MediaEffectBucketsRules registers bucket names.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            { "Def", ParticleSystemDef.Instance },
            { "EmitterDef", ParticleEmitterDef.Instance },
            { "Bucket", ID<MediaEffectBucketsRules>.Instance },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Starts from BaseOptional, so Delay and IgnoreIntensity are accepted here too. Adding a key
    /// that is already in the base would throw when the type is initialized.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "UseRealTime", BasicType.Bool },
            { "EmitImmediately", BasicType.Bool },
            { "MinIntensity", BasicType.Float },
            { "IsFancy", BasicType.Bool },
            { "IsFancyLight", BasicType.Bool },
            { "IsSimpleLight", BasicType.Bool },
            { "IsSimple", BasicType.Bool },
            { "ToggleWithRoofOpacity", BasicType.Bool },
            { "Sharing", GameEnums.ParticleEffectSharing },
            { "UnsharedRenderInWorldSpace", BasicType.Bool },
            { "DontEmitWhenOffScreen", BasicType.Bool },
            { "DontEmitWhenOffScreenSizeInflate", BasicType.Float },
            { "UseCustomShapeForOffScreenCheck", BasicType.Bool },
            { "MaxEmissionZoom", BasicType.Float },
            { "MaxParticleCount", BasicType.Int },
            { "ScaleEmissionWithIntensity", BasicType.Bool },
            { "ScaleEmissionWithBeamLength", BasicType.Bool },
            { "ScaleEmissionWithWorldVelocity", BasicType.Bool },
            { "ScaleEmissionWithPartSize", BasicType.Bool },
            { "ScaleEmissionWithPartPhysicalSize", BasicType.Bool },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Kept in the separate OptionalNullableNodes table, unlike the other fields, so a null is
    /// accepted for PenetratingBucket and Filter. PenetratingBucket uses the same bucket ID kind as
    /// the required Bucket.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable> {
            { "PenetratingBucket", ID<MediaEffectBucketsRules>.Instance },
            { "Filter", EffectFilter.Instance },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
