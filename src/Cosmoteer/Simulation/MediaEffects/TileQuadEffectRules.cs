/*
 * Lists the fields a TileQuad effect accepts. The required fields are BaseRequired unchanged. The
 * optional fields extend BaseOptional with Inflate, Z, two color ranges and a flag that turns off
 * quad rotation.
 */
using System.Collections.ObjectModel;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class TileQuadEffectRules : BaseQuadEffectRules {
    public static readonly TileQuadEffectRules Instance = new();
    public override string Name => "TileQuad";

    public TileQuadEffectRules() {}

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;

    /// <summary>
    /// Built on a copy of BaseOptional. A key that duplicates a base key would throw when the type
    /// is initialized.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "Inflate", BasicType.Float },
            { "Z", BasicType.Float },
            { "ColorOverIntensity", Range.Instance(Color.Instance) },
            { "ColorOverFade", Range.Instance(Color.Instance) },
            { "DisableQuadRotation", BasicType.Bool },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
