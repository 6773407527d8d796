/*
 * Lists the optional keys an Audio media effect may carry. It overrides only OptionalNodes, so
 * required keys are whatever the leaf base class supplies.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class AudioEffectRules : MediaEffectRules.Leaf
{
    /// <summary>
    /// Copied from the leaf's base optional table before the audio keys are added; repeating an
    /// inherited key would make Add throw during type initialization. DynamicVolume and
    /// DynamicFilter pass their whole subgroup to their own group validators, and the Range entries
    /// expect a range of floats or of times.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(MediaEffectRules.Leaf.BaseOptional)
        {
            { "Volume", Ships.ModifiableValues.ModifiableFloat.Instance },
            { "Db", BasicType.Float },
            { "Speed", BasicType.Float },
            { "SpeedVariation", BasicType.Float },
            { "VolumeOverIntensity", Range.Instance(BasicType.Float) },
            { "SpeedOverIntensity", Range.Instance(BasicType.Float) },
            { "IntensityBounds", Range.Instance(BasicType.Float) },
            { "Start", Range.Instance(Time.Instance) },
            { "RampUpTime", Time.Instance },
            { "RampDownTime", Time.Instance },
            { "RampAffectsSpeedIntensity", BasicType.Bool },
            { "DynamicVolume", DynamicVolumeRules.Instance },
            { "DynamicFilter", DynamicFilterRules.Instance },
            { "StopFinishesLoop", BasicType.Bool },
            { "MaxConcurrent", BasicType.Int },
            { "ConcurrencyMode", GameEnums.ConcurrencyMode },
            { "MaxConcurrentVolume", BasicType.Float },
            { "ConcurrencyDuration", Time.Instance },
            { "AllowStacking", BasicType.Bool },
            { "OnlyWhenInSight", BasicType.Bool },
            { "Filter", EffectFilter.Instance }
        }
    );
    /// <summary>
    /// Created after the table because static field initializers run in source order.
    /// </summary>
    public static readonly AudioEffectRules Instance = new();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get { return _optional; }
    }

    public override string Name
    {
        get { return "Audio"; }
    }
}
