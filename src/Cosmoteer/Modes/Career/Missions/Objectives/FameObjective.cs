/*
 * Declares the Fame objective schema: an integer Fame value is required, and the nullable table
 * adds an integer Tier to the shared Rewards and DisableDisplayLines entries from
 * BaseOptionalNullable. ObjectiveSpawner registers the single Spawner instance under the key Fame.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

//FameObjectiveSpawner -> Required/"Fame", Optionals/"Tier";
internal sealed class FameObjective
{
    internal sealed class Spawner : ObjectiveSpawner.Leaf
    {
        public override string Name => "Fame";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
        {
            { "Fame", BasicType.Int }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            { "Tier", BasicType.Int }
        });

        public static readonly Spawner Instance = new();
    }
}
