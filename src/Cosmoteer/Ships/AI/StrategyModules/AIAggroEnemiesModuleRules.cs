/*
 * Lists fields for the AggroEnemies strategy module. One value, TargetFirepowerCacheTime, is
 * required; the optional ones cover target scoring factors, radar aggro flags, movement flags and
 * the doodad avoidance pair. The blank lines in the optional table only group entries and do not
 * affect lookup.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIAggroEnemiesModuleRules : AIStrategyModuleRules.Leaf
	{
		/// <summary>
		/// Time.Instance is used bare here, whereas ShipAIRules and RandomAttackAngle wrap their
		/// time fields in Range.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIAggroEnemiesModule.TargetFirepowerCacheTime), Time.Instance },
				});

		/// <summary>
		/// Three Float factors, then two radar Bool flags, two movement Bool flags, and the tags
		/// and buffer shared with other modules. TargetSwitchThresholdFactor is optional here but
		/// required in ValueTargeter.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIAggroEnemiesModule.TargetSwitchThresholdFactor), Float },
					{ nameof(AIAggroEnemiesModule.TargetDistanceFactorExponent), Float },
					{ nameof(AIAggroEnemiesModule.AlreadyTargetedByAllyFactor), Float },
					{ nameof(AIAggroEnemiesModule.AcquireAggroWithinRadar), Bool },
					{ nameof(AIAggroEnemiesModule.ReleaseAggroWithinRadar), Bool },

					{ nameof(AIAggroEnemiesModule.RotateOnly), Bool },
					{ nameof(AIAggroEnemiesModule.GotoLastKnownTargetLocation), Bool },

					{ nameof(AIAggroEnemiesModule.AvoidableDoodadTags), HashSet(ID<SimObjectSpawner>.Instance) },
					{ nameof(AIAggroEnemiesModule.AvoidableDoodadBuffer), Float },
				});

		/// <summary>
		/// Follows both tables, so static initialization in textual order has filled them first.
		/// </summary>
		public static readonly AIAggroEnemiesModuleRules Instance = new AIAggroEnemiesModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "AggroEnemies";
	}
}
