
/*
 * Validates Fame rewards in two forms. The reward itself requires an integer Fame and may give
 * MaxFame. The nested spawner makes every field optional and accepts integer ranges, per-tier
 * tables, a float range multiplier and an integer rounding multiple.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Rewards
{
	internal sealed class FameReward : Reward.Leaf
	{
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
		{
			{ "Fame", BasicType.Int },
		});

		/// <summary>
		/// MaxFame is a plain integer here; the spawner form below takes it as a range.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
		{
			{ "MaxFame", BasicType.Int },
		});

		public static readonly FameReward Instance = new();
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
		public override string Name => "Fame";

		internal sealed class Spawner : RewardSpawner.Leaf
		{
			/// <summary>
			/// Each per-tier table maps an integer tier key to an integer range value, and the two
			/// trailing strings label the key and the value. The table has no required entries, so
			/// a Fame spawner node with none of these keys has no required node that can be
			/// missing.
			/// </summary>
			private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
			{
				{ "Fame", Range.Instance(BasicType.Int) },
				{ "MaxFame", Range.Instance(BasicType.Int) },
				{ "FamePerLowTier", BasicType.Dictionary(BasicType.Int, Range.Instance(BasicType.Int), "Tier", "Fame") },
				{ "FamePerHighTier", BasicType.Dictionary(BasicType.Int, Range.Instance(BasicType.Int), "Tier", "Fame") },
				{ "FamePerTierMultiplier", Range.Instance(BasicType.Float) },
				{ "MaxFamePerLowTier", BasicType.Dictionary(BasicType.Int, Range.Instance(BasicType.Int), "Tier", "MaxFame") },
				{ "MaxFamePerHighTier", BasicType.Dictionary(BasicType.Int, Range.Instance(BasicType.Int), "Tier", "MaxFame") },
				{ "RoundToMultiple", BasicType.Int },
			});

			public static readonly Spawner Instance = new();
			protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
			public override string Name => "Fame";
		}
	}
}
