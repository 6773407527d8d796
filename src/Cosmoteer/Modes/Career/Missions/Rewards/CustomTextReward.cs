/*
 * Pairs a CustomText reward validator with its spawner form; both require a single string TextKey,
 * so the same node shape passes in either place.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Rewards
{
	internal sealed class CustomTextReward : Reward.Leaf
	{
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
		{
			{ "TextKey", BasicType.String },
		});

		public static readonly CustomTextReward Instance = new();
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		public override string Name => "CustomText";

		/// <summary>
		/// The spawner has its own table that is identical to the outer one, so editing one of them
		/// does not change the other.
		/// </summary>
		internal sealed class Spawner : RewardSpawner.Leaf
		{
			private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
			{
				{ "TextKey", BasicType.String },
			});

			public static readonly Spawner Instance = new();
			protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
			public override string Name => "CustomText";
		}
	}
}
