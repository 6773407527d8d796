/*
 * Defines the Beam quad effect. It reuses the quad base's required Bucket table and copies the
 * quad base's optional table before adding beam-specific length, rotation and timing keys.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class BeamEffectRules : BaseQuadEffectRules
{
    /// <summary>
    /// Qualified as BaseQuadEffectRules.BaseOptional, the quad table that already includes the
    /// leaf's keys. A key repeated from it would make Add throw at type initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseQuadEffectRules.BaseOptional)
        {
            { "Z", BasicType.Float },
            { "SpeedOverIntensity", Range.Instance(BasicType.Float) },
            { "LengthOverIntensity", Range.Instance(BasicType.Float) },
            { "LengthMultipliedByIntensity", BasicType.Bool },
            { "LengthSmoothSpeed", BasicType.Float },
            { "RotationSmoothSpeed", BasicType.Float },
            { "MaxRotationSmoothDelta", Angle.Instance },
            { "RotationSmoothSkewMode", BasicType.Bool },
            { "RandomTimeOffset", Range.Instance(Time.Instance) },
            { "IntensityOverZoom", Range.Instance(BasicType.Float) }
        }
    );
    public static readonly BeamEffectRules Instance = new();
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes
    {
        // Beam has no required keys of its own, so the shared quad table is returned as is.
        get { return BaseQuadEffectRules.BaseRequired; }
    }

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get { return _optional; }
    }

    public override string Name
    {
        get { return "Beam"; }
    }
}
