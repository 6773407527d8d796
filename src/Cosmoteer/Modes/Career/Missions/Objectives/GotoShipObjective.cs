/*
 * Declares the GotoShip objective schema, which requires a single-object search for the
 * destination ship and accepts two boolean flags. Its nullable table adds an area search and a
 * float distance alongside the shared Rewards entries. DestinationShipTag and
 * DestinationShipAreaTag use SpawnedObjectSearch, not the MultiSpawnedObjectSearch that
 * target-list objectives use.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

//GotoShipObjectiveSpawner -> Required/"DestinationShipTag", Optionals/"DestinationShipAreaTag", Optionals/"GetTierFromTierField", Optionals/"InvertGoTo", Optionals/"InvertGoToDistance";
internal sealed class GotoShipObjective
{
    internal sealed class Spawner : ObjectiveSpawner.Leaf
    {
        public override string Name => "GotoShip";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
        {
            { "DestinationShipTag", SpawnedObjectSearch.Instance }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
        {
            { "GetTierFromTierField", BasicType.Bool },
            { "InvertGoTo", BasicType.Bool }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        /// <summary>
        /// InvertGoToDistance sits in the nullable table while its InvertGoTo flag is a plain
        /// optional bool, so the two nodes are checked through different tables.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            { "DestinationShipAreaTag", SpawnedObjectSearch.Instance },
            { "InvertGoToDistance", BasicType.Float }
        });

        public static readonly Spawner Instance = new();
    }
}
