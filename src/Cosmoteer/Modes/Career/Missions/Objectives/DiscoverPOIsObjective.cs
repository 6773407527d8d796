/*
 * Declares the DiscoverPOIs objective schema, where every node sits in the nullable table: the
 * shared Rewards and DisableDisplayLines entries from BaseOptionalNullable, plus arrays of POI and
 * landmark tag searches, a discover count range or fraction, and two flags. It overrides no
 * required or plain optional table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

internal sealed class DiscoverPOIsObjective
{
    internal sealed class Spawner : ObjectiveSpawner.Leaf
    {
        public override string Name => "DiscoverPOIs";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            { "POITags", BasicType.Array(MultiSpawnedObjectSearch.Instance) },
            { "LandmarkTags", BasicType.Array(MultiSpawnedObjectSearch.Instance) },
            { "DiscoverCount", Range.Instance(BasicType.Int) },
            { "DiscoverCountFraction", BasicType.Float },
            { "ShowRealNames", BasicType.Bool },
            { "GetTierFromTierField", BasicType.Bool }
        });

        public static readonly Spawner Instance = new();
    }
}
