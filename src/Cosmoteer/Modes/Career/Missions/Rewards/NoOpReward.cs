/*
 * Registers a NoOp reward and a NoOp spawner; neither defines a node table, only its name and
 * shared instance.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Rewards
{
	internal sealed class NoOpReward : Reward.Leaf
	{
		public static readonly NoOpReward Instance = new();
		public override string Name => "NoOp";

		internal sealed class Spawner : RewardSpawner.Leaf
		{
			public static readonly Spawner Instance = new();
			public override string Name => "NoOp";
		}
	}
}
