/*
 * Validates a Random media effect. It needs a RandomOptions array, in which each option is an
 * EffectSet holding a list of media effects. It also adds an optional Deterministic flag to the
 * shared leaf fields.
 */
using System.Collections.ObjectModel;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class RandomMediaEffectRules : MediaEffectRules.Leaf {
    public static readonly RandomMediaEffectRules Instance = new();
    public override string Name => "Random";

    public RandomMediaEffectRules() {}

    /// <summary>
    /// Each element of RandomOptions is checked as an EffectSet group.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            { "RandomOptions", BasicType.Array(EffectSet.Instance) },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Copies BaseOptional, so Delay and IgnoreIntensity are also valid on a Random effect.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "Deterministic", BasicType.Bool },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// A plain group rather than a Leaf, so Delay and IgnoreIntensity are not accepted inside an
    /// option. Its MediaEffects go back through MediaEffectRules, so options can hold further
    /// Random effects, nested to any depth.
    /// </summary>
    internal sealed class EffectSet : GroupValidatable {
        public static readonly EffectSet Instance = new();
        public override string Name => "EffectSet";

        public EffectSet() {}

        /// <summary>
        /// MediaEffects is a list of effects, each checked by the media effect rules.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
            new Dictionary<string, Validatable> {
                { "MediaEffects", MultiMediaEffectRules.Instance },
            }
        );
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        /// <summary>
        /// RandomWeight may be left out; it is checked only as a float.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
            new Dictionary<string, Validatable> {
                { "RandomWeight", BasicType.Float },
            }
        );
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }
}
