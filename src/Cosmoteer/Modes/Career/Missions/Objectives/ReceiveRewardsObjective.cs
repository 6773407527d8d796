/*
 * Declares the ReceiveRewards objective schema, where all nodes sit in the nullable table: the
 * shared Rewards and DisableDisplayLines entries plus single-object searches for a contact ship
 * and its area. It overrides no required or plain optional table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

//ReceiveRewardsObjectiveSpawner -> Optionals/"ContactShipTag", Optionals/"ContactShipAreaTag";
internal sealed class ReceiveRewardsObjective
{
    internal sealed class Spawner : ObjectiveSpawner.Leaf
    {
        public override string Name => "ReceiveRewards";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            { "ContactShipTag", SpawnedObjectSearch.Instance },
            { "ContactShipAreaTag", SpawnedObjectSearch.Instance }
        });

        public static readonly Spawner Instance = new();
    }
}
