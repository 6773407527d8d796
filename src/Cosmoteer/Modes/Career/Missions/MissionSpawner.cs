/*
 * Describes the schema of a mission spawner node as three static tables that map each child node
 * name to the validator for its value, split into required, optional and optional-nullable groups.
 * Objectives and rewards are checked by handing each array element to the objective and reward
 * spawner validators, so one mission node is validated down through those types as well.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions
{
	internal sealed class MissionSpawner : SimSpawner.Leaf
	{
		public static readonly MissionSpawner Instance = new();

		/// <summary>
		/// Objectives is an array, and each element is passed to ObjectiveSpawner.Instance; SpawnAt
		/// and Metatype are single values checked against an enum and a MissionMetatype ID.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new(new Dictionary<string, Validatable>
			{
				{ "Metatype", ID<MissionMetatype>.Instance },
				{ "Objectives", BasicType.Array(Objectives.ObjectiveSpawner.Instance) },
				{ "SpawnAt", GameEnums.SpawnAtType },
			});

		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new(new Dictionary<string, Validatable>
			{
				{ "Faction", GameEnums.FactionSource },
				{ "OkayIfFactionTagNotFound", BasicType.Bool },
				{ "OkayIfSpawnAtTagNotFound", BasicType.Bool },
				{ "FamePrereq", BasicType.Bool },
				{ "RequirePreviousMission", BasicType.Bool },
			});

		/// <summary>
		/// Starts from a copy of the inherited BaseOptionalNullable entries and then adds the
		/// mission-specific ones; a key that is already in the base table would make Add throw
		/// during type initialization.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
			new(new Dictionary<string, Validatable>(BaseOptionalNullable)
			{
				{ "Rewards", BasicType.Array(Rewards.RewardSpawner.Instance) },
				{ "SpecificFaction", ID<Factions.FactionRules>.Instance },
				{ "FactionTag", SpawnedObjectSearch.Instance },
				{ "SpawnAtTag", SpawnedObjectSearch.Instance },
				{ "FamePrereqPerLowTier", BasicType.Dictionary(BasicType.Int, BasicType.Int, "Tier", "Fame") },
				{ "FamePrereqPerHighTier", BasicType.Dictionary(BasicType.Int, BasicType.Int, "Tier", "Fame") },
			});

		public override string Name => "Mission";

		/// <summary>
		/// Each property returns the same shared static table, so every mission node is checked
		/// against one schema.
		/// </summary>
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	}
}
