/*
 * Describes the node schema for the FactionNodeTiers galaxy spawner: a required Factions array,
 * with each element checked by the nested FactionTiersRules group. Each element must name a
 * faction through an ID lookup and give a low and a high integer tier range. It may also add a
 * float strength range and a combine mode. Both levels keep their tables in static read-only
 * dictionaries and are reached through static Instance singletons.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Factions;
using ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Map;

// FactionNodeTiersSpawner -> Required/"Factions";
internal sealed class FactionNodeTiersSpawner : GalaxySpawner.Leaf
{
    public override string Name => "FactionNodeTiers";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    /// <summary>
    /// Keyed by node name; the value is the validator applied to that node's content, here an array
    /// whose elements all go through FactionTiersRules.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        { "Factions", BasicType.Array(FactionTiersRules.Instance) }
    });

    public static readonly FactionNodeTiersSpawner Instance = new();

    // ControllingFactionNodeTierRules
    internal sealed class FactionTiersRules : GroupValidatable
    {
        public override string Name => "FactionTiers";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
        {
            { "FactionID", ID<FactionRules>.Instance },
            { "TierRangeLow",  Range.Instance(BasicType.Int) },
            { "TierRangeHigh", Range.Instance(BasicType.Int) }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        /// <summary>
        /// CombineMode uses GameEnums.CombineMode, a different set from the GameEnums.TierCombine
        /// that objective TierCombineMode nodes use.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
        {
            // FactionNodeTierRules
            { "FactionStrengthRange", Range.Instance(BasicType.Float) },
            // ControllingFactionNodeTierRules
            { "CombineMode", GameEnums.CombineMode }
        });

        public static readonly FactionTiersRules Instance = new();
    }
}
