/*
 * Declares the node schema of the StartingNodePicker leaf galaxy spawner. It has int limits for
 * tier, connections and candidate counts, faction sets, and overrides for tier range and sector
 * type. It defines no required table of its own. Its optional table extends the base leaf's
 * BaseOptional entries, while its nullable table stands alone.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Factions;
using ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Map;

internal sealed class StartingNodePickerSpawner : GalaxySpawner.Leaf {
    public static readonly StartingNodePickerSpawner Instance = new();

    public override string Name { get; } = "StartingNodePicker";

    /// <summary>
    /// The copy constructor first takes every BaseOptional entry and the indexer assignments then
    /// add these keys. A key already present in BaseOptional would therefore be replaced by the
    /// entry here instead of raising an error.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            ["MinTier"] = BasicType.Int,
            ["MaxTier"] = BasicType.Int,
            ["MinConnections"] = BasicType.Int,
            ["MaxConnections"] = BasicType.Int,
            ["CandidatesClosestToCenter"] = BasicType.Int,
            ["CandidatesFarthestFromCenter"] = BasicType.Int,
        }
    );

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Both CandidatesClosestToFactions and CandidatesFarthestFromFactions are tuples of an int and
    /// a hash set of ID&lt;FactionRules&gt;. They have the same shape despite their different line
    /// layout.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable> {
            ["AllowedFactions"] = BasicType.HashSet(ID<FactionRules>.Instance),
            ["CandidatesClosestToFactions"] = BasicType.Tuple(BasicType.Int, BasicType.HashSet(ID<FactionRules>.Instance)),
            ["CandidatesFarthestFromFactions"] = BasicType.Tuple(
                BasicType.Int,
                BasicType.HashSet(ID<FactionRules>.Instance)
            ),
            ["SetTierRangeTo"] = Range.Instance(BasicType.Int),
            ["SetSectorTypeTo"] = ID<SectorTypeRules>.Instance,
        }
    );

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
