/*
 * Holds the keys shared by quad-style media effects: a required Bucket table and a wider optional
 * table. It re-declares both node properties abstract, so each concrete effect must choose its own
 * tables.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal abstract class BaseQuadEffectRules : MediaEffectRules.Leaf
{
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(
        new Dictionary<string, Validatable> { { "Bucket", Data.ID<MediaEffectBucketsRules>.Instance } }
    );
    /// <summary>
    /// Hides the leaf's table of the same name and extends a copy of it. It is a plain mutable
    /// Dictionary shared by every derived type, so derived classes copy it before adding keys, as
    /// BeamEffectRules does.
    /// </summary>
    protected static readonly Dictionary<string, Validatable> BaseOptional = new(
        MediaEffectRules.Leaf.BaseOptional
    )
    {
        { "DebugName", BasicType.String },
        { "FadeInTime", BasicType.Float },
        { "HoldTime", BasicType.Float },
        { "FadeOutTime", BasicType.Float },
        { "MinIntensity", BasicType.Float },
        { "IntensitySmoothSpeed", BasicType.Float },
        { "IsFancy", BasicType.Bool },
        { "IsSimple", BasicType.Bool },
        { "IsLight", BasicType.Bool },
        { "IsFancyLight", BasicType.Bool },
        { "IsSimpleLight", BasicType.Bool },
        { "IsSimpleOrSimpleLight", BasicType.Bool },
        { "CaptureBackBuffer", BasicType.Bool },
        { "HideWithUI", BasicType.Bool },
        { "Filter", EffectFilter.Instance }
    };

    protected BaseQuadEffectRules() { }

    protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }
    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
