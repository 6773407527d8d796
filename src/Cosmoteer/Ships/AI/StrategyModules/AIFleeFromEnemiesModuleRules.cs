/*
 * Lists fields for the FleeFromEnemies strategy module: FleeDistance is required, with optional
 * start and stop ranges, a RecallCrew flag and FtlAfter. Distances and ranges are plain Float
 * values, while FtlAfter is Time wrapped in Range.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIFleeFromEnemiesModuleRules : AIStrategyModuleRules.Leaf
	{
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIFleeFromEnemiesModule.FleeDistance), Float },
				});

		/// <summary>
		/// FleeStartRange and FleeStopRange are separate Floats, and nothing in this table relates
		/// one to the other.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIFleeFromEnemiesModule.FleeStartRange), Float },
					{ nameof(AIFleeFromEnemiesModule.FleeStopRange), Float },
					{ nameof(AIFleeFromEnemiesModule.RecallCrew), Bool },
					{ nameof(AIFleeFromEnemiesModule.FtlAfter), Range.Instance(Time.Instance) },
				});

		/// <summary>
		/// Declared after both tables so they exist when this instance is created.
		/// </summary>
		public static readonly AIFleeFromEnemiesModuleRules Instance = new AIFleeFromEnemiesModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "FleeFromEnemies";
	}
}
