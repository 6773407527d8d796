namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules
{
	/// <summary>
	/// Registers the FollowFleetLeader strategy module with no field tables, unlike its stasis
	/// counterpart.
	/// </summary>
	internal sealed class AIFollowFleetLeaderModuleRules : AIStrategyModuleRules.Leaf
	{
		public static readonly AIFollowFleetLeaderModuleRules Instance = new AIFollowFleetLeaderModuleRules();

		public override string Name => "FollowFleetLeader";
	}
}
