/*
 * Mirrors Reward for the spawner forms. The same five names, compared case-insensitively, map to
 * each reward's nested Spawner instance, and MissionSpawner uses this validator for every element
 * of Rewards.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Rewards
{
	internal sealed class RewardSpawner : TypeValidatable
	{
		/// <summary>
		/// Two keys that differ only in case would collide under OrdinalIgnoreCase, and Add would
		/// throw during type initialization.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _types =
			new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
			{
				{ "CustomText", CustomTextReward.Spawner.Instance },
				{ "Fame", FameReward.Spawner.Instance },
				{ "Money", MoneyReward.Spawner.Instance },
				{ "NoOp", NoOpReward.Spawner.Instance },
				{ "Reputation", ReputationReward.Spawner.Instance },
			});

		public static readonly RewardSpawner Instance = new();
		public override string Name => "RewardSpawner";

		protected override ReadOnlyDictionary<string, Validatable> Types => _types;

		public RewardSpawner() : base("Type") { }

		/// <summary>
		/// Every nested reward Spawner class derives from this; its protected constructor allows
		/// only subclasses to create instances.
		/// </summary>
		internal abstract class Leaf : GroupValidatable
		{
			protected Leaf() { }
		}
	}
}
