/*
 * Validates an audio effect's DynamicVolume group: distance and zoom falloff settings plus volume
 * options, all of them optional.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class DynamicVolumeRules : GroupValidatable
{
    /// <summary>
    /// ExteriorVolume is the only modifiable value here; the rest are plain floats and bools. Apart
    /// from PlayAtZeroVolume and ExteriorVolume, the keys match DynamicFilterRules.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>
        {
            { "MaxDistance", BasicType.Float },
            { "MinDistance", BasicType.Float },
            { "DistanceFalloff", BasicType.Float },
            { "UseCustomShapeForDistance", BasicType.Bool },
            { "MaxZoom", BasicType.Float },
            { "MinZoom", BasicType.Float },
            { "ZoomFalloff", BasicType.Float },
            { "PlayAtZeroVolume", BasicType.Bool },
            { "ExteriorVolume", ModifiableFloat.Instance }
        }
    );
    public static readonly DynamicVolumeRules Instance = new();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get { return _optional; }
    }

    /// <summary>
    /// Same text as the DynamicVolume key under which AudioEffectRules registers this validator.
    /// </summary>
    public override string Name
    {
        get { return "DynamicVolume"; }
    }
}
