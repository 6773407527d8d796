/*
 * Lists the fields a Quad effect accepts. The required fields are BaseRequired unchanged. The
 * optional fields extend BaseOptional with Z, two intensity scaling floats and a time range.
 */
using System.Collections.ObjectModel;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class QuadEffectRules : BaseQuadEffectRules {
    public static readonly QuadEffectRules Instance = new();
    public override string Name => "Quad";

    public QuadEffectRules() {}

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;

    /// <summary>
    /// RandomTimeOffset takes a Range of Time values, while the other three added fields are plain
    /// floats.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "Z", BasicType.Float },
            { "IntensityScaleFactor", BasicType.Float },
            { "IntensityScaleExponent", BasicType.Float },
            { "RandomTimeOffset", Range.Instance(Time.Instance) },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
