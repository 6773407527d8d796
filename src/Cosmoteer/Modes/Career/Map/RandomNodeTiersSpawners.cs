/*
 * Declares two galaxy spawner schemas: RandomNodeTiers, which needs only a low and a high integer
 * tier range, and RandomSectorTypes, which needs a SectorTypes array. Each array element is
 * checked by SectorTypeInfo, a nullable group that must name a sector type by ID. It may also give
 * a float random weight and integer minimum and maximum tiers. All tables are static read-only
 * dictionaries reached through Instance singletons.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Map;

internal sealed class RandomNodeTiersSpawner : GalaxySpawner.Leaf
{
    public override string Name => "RandomNodeTiers";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    /// <summary>
    /// Both bounds use the integer Range validator, the same pair of nodes that FactionTiersRules
    /// requires for each faction entry.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        { "TierRangeLow", Range.Instance(BasicType.Int) },
        { "TierRangeHigh", Range.Instance(BasicType.Int) }
    });

    public static readonly RandomNodeTiersSpawner Instance = new();
}

//RandomSectorTypesSpawner -> Required/"SectorTypes";
internal sealed class RandomSectorTypesSpawner : GalaxySpawner.Leaf
{
    public override string Name => "RandomSectorTypes";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        { "SectorTypes", BasicType.Array(SectorTypeInfo.Instance) }
    });

    public static readonly RandomSectorTypesSpawner Instance = new();

    // RandomSectorTypeInfo
    internal sealed class SectorTypeInfo : NullableGroupValidatable
    {

        public override string Name => "SectorTypeInfo";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
        {
            { "Type", ID<SectorTypeRules>.Instance }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
        {
            { "RandomWeight", BasicType.Float }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        /// <summary>
        /// MinTier and MaxTier go in the nullable table while RandomWeight stays in the plain
        /// optional one. Moving a key between the two tables changes which of the group's lists
        /// checks it.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>()
        {
            { "MinTier", BasicType.Int },
            { "MaxTier", BasicType.Int }
        });

        public static readonly SectorTypeInfo Instance = new();
    }
}
