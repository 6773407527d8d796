/*
 * Declares the fields of a ScreenShake effect. It adds only optional fields: three modifiable
 * floats, three plain distance floats and a filter, on top of the shared leaf fields.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class ScreenShakeEffectRules : MediaEffectRules.Leaf {
    public static readonly ScreenShakeEffectRules Instance = new();
    public override string Name => "ScreenShake";

    public ScreenShakeEffectRules() {}

    /// <summary>
    /// ShakeAmount, Duration and DurationFalloff take modifiable values. The distance fields take
    /// plain floats only.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "ShakeAmount", ModifiableFloat.Instance },
            { "Duration", ModifiableFloat.Instance },
            { "DurationFalloff", ModifiableFloat.Instance },
            { "MaxDistance", BasicType.Float },
            { "MinDistance", BasicType.Float },
            { "DistanceFalloff", BasicType.Float },
            { "Filter", EffectFilter.Instance },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
