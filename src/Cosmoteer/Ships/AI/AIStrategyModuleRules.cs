/*
 * Maps strategy-module type names, compared without regard to case, to the validators for each
 * module's fields. ShipAIRules applies it to every element of its StrategyModules array. Eleven
 * names are registered: nine whose rules live in StrategyModules, and two, HaltForComms and
 * TradeShip, taken from the career trade-route rules.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Modes.Career.TradeRoutes;
	using ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules;

	internal sealed class AIStrategyModuleRules : TypeValidatable
	{
		/// <summary>
		/// Base type for the strategy leaves, separate from the stasis family's Leaf. AreaPatrol,
		/// DeleteSelf, ExitSector, FollowFleetLeader and WantedSearch exist in both families as
		/// different classes.
		/// </summary>
		internal abstract class Leaf : GroupValidatable
		{
			protected Leaf() { }
		}

		public static readonly AIStrategyModuleRules Instance = new AIStrategyModuleRules();

		public override string Name => "AIStrategyModule";

		/// <summary>
		/// Lookup ignores case, so "holdposition" selects AIHoldPositionModuleRules.Instance.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _types =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>(System.StringComparer.OrdinalIgnoreCase)
				{
					{ "AggroEnemies", AIAggroEnemiesModuleRules.Instance }
					,{ "AreaPatrol", AIAreaPatrolModuleRules.Instance }
					,{ "DeleteSelf", AIDeleteSelfModuleRules.Instance }
					,{ "ExitSector", AIExitSectorModuleRules.Instance }
					,{ "FleeFromEnemies", AIFleeFromEnemiesModuleRules.Instance }
					,{ "FollowFleetLeader", AIFollowFleetLeaderModuleRules.Instance }
					,{ "HoldPosition", AIHoldPositionModuleRules.Instance }
					,{ "SelfRepair", AISelfRepairModuleRules.Instance }
					,{ "WantedSearch", AIWantedSearchModuleRules.Instance }

					// Modes.Career.TradeRoutes
					,{ "HaltForComms", AIHaltForCommsModuleRules.Instance }
					,{ "TradeShip", AITradeShipModuleRules.Instance }
				});

		protected override ReadOnlyDictionary<string, Validatable> Types => _types;

		/// <summary>
		/// Same "Type" argument as the other module tables.
		/// </summary>
		public AIStrategyModuleRules() : base("Type") { }
	}
}
