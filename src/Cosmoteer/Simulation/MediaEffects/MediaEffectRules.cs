/*
 * Validates a media effect by reading its "Type" field and handing the node to one of nine
 * validators, matched without regard to case. It also defines Leaf, the base that per-type
 * validators such as Particles, Random and ScreenShake use to share the Delay and IgnoreIntensity
 * fields.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class MediaEffectRules : TypeValidatable {
    /// <summary>
    /// Hides the base class's Instance, so MediaEffectRules.Instance is typed as this dispatcher.
    /// </summary>
    public new static readonly MediaEffectRules Instance = new();
    /// <summary>
    /// The type names are compared ignoring case, so "particles" or "PARTICLES" both pick
    /// ParticleEffectRules.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new(
        new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase) {
            { "ArcShield", ArcShieldEffectRules.Instance },
            { "Audio", AudioEffectRules.Instance },
            { "Particles", ParticleEffectRules.Instance },
            { "Random", RandomMediaEffectRules.Instance },
            { "ScreenShake", ScreenShakeEffectRules.Instance },
            { "Beam", BeamEffectRules.Instance },
            { "PartQuad", PartQuadEffectRules.Instance },
            { "Quad", QuadEffectRules.Instance },
            { "TileQuad", TileQuadEffectRules.Instance },
        }
    );
    public override string Name => "MediaEffect";

    /// <summary>
    /// Passes the name of the field whose value chooses an entry in Types.
    /// </summary>
    public MediaEffectRules() : base("Type") {}

    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    /// <summary>
    /// Leaf classes build their optional tables by copying BaseOptional, so each one accepts Delay
    /// and IgnoreIntensity besides its own fields.
    /// </summary>
    internal abstract class Leaf : NullableGroupValidatable {
        protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
            new Dictionary<string, Validatable> {
                { "Delay", ModifiableTime.Instance },
                { "IgnoreIntensity", BasicType.Bool },
            }
        );
        /// <summary>
        /// Abstract here, so every leaf must supply its own optional table.
        /// </summary>
        protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
    }
}
