
/*
 * Validates Money rewards. The reward form requires a plain integer Money, and the spawner form,
 * where every field is optional, accepts a range, low-tier and high-tier tables of ranges, a float
 * range multiplier and a rounding multiple.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Rewards
{
	internal sealed class MoneyReward : Reward.Leaf
	{
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
		{
			{ "Money", BasicType.Int },
		});

		public static readonly MoneyReward Instance = new();
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		public override string Name => "Money";

		internal sealed class Spawner : RewardSpawner.Leaf
		{
			/// <summary>
			/// Unlike the Fame spawner, this table has no maximum-amount keys.
			/// </summary>
			private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
			{
				{ "Money", Range.Instance(BasicType.Int) },
				{ "MoneyPerLowTier", BasicType.Dictionary(BasicType.Int, Range.Instance(BasicType.Int), "Tier", "Money") },
				{ "MoneyPerHighTier", BasicType.Dictionary(BasicType.Int, Range.Instance(BasicType.Int), "Tier", "Money") },
				{ "MoneyPerTierMultiplier", Range.Instance(BasicType.Float) },
				{ "RoundToMultiple", BasicType.Int },
			});

			public static readonly Spawner Instance = new();
			public override string Name => "Money";
			protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
		}
	}
}
