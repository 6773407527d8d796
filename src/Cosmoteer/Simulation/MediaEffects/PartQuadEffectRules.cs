/*
 * Lists the fields a PartQuad effect accepts. The required fields are BaseRequired unchanged. The
 * optional fields extend BaseOptional with a part rect type, Inflate, Z and two color ranges.
 */
using System.Collections.ObjectModel;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class PartQuadEffectRules : BaseQuadEffectRules {
    public static readonly PartQuadEffectRules Instance = new();
    public override string Name => "PartQuad";

    public PartQuadEffectRules() {}

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;

    /// <summary>
    /// Copies BaseOptional and then adds its own keys. A key already present in the base would make
    /// Add throw when the type is first initialized.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "RectType", GameEnums.PartRectType },
            { "Inflate", BasicType.Float },
            { "Z", BasicType.Float },
            { "ColorOverIntensity", Range.Instance(Color.Instance) },
            { "ColorOverFade", Range.Instance(Color.Instance) },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
