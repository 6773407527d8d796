/*
 * Validates Reputation rewards. The reward form needs an integer Reputation and may name a faction
 * by FactionRules ID. The spawner form makes every field optional and adds ranges, per-tier
 * tables, a float multiplier and a rounding multiple.
 */
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Rewards
{
	internal sealed class ReputationReward : Reward.Leaf
	{
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
		{
			{ "Reputation", BasicType.Int },
		});

		/// <summary>
		/// Faction is checked as an ID of FactionRules, the same validator that MissionSpawner uses
		/// for SpecificFaction.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
		{
			{ "Faction", ID<Factions.FactionRules>.Instance },
		});

		public static readonly ReputationReward Instance = new();
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
		public override string Name => "Reputation";

		internal sealed class Spawner : RewardSpawner.Leaf
		{
			/// <summary>
			/// Faction keeps the same validator as in the reward form; only the amount fields
			/// change from plain integers to ranges or per-tier tables.
			/// </summary>
			private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
			{
				{ "Faction", ID<Factions.FactionRules>.Instance },
				{ "Reputation", Range.Instance(BasicType.Int) },
				{ "ReputationPerLowTier", BasicType.Dictionary(BasicType.Int, Range.Instance(BasicType.Int), "Tier", "Reputation") },
				{ "ReputationPerHighTier", BasicType.Dictionary(BasicType.Int, Range.Instance(BasicType.Int), "Tier", "Reputation") },
				{ "ReputationPerTierMultiplier", Range.Instance(BasicType.Float) },
				{ "RoundToMultiple", BasicType.Int },
			});

			public static readonly Spawner Instance = new();
			protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
			public override string Name => "Reputation";
		}
	}
}
