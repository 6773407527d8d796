/*
 * Lists fields for the WantedSearch strategy module. It has only the optional doodad avoidance
 * tags and buffer and overrides no required table.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIWantedSearchModuleRules : AIStrategyModuleRules.Leaf
	{
		/// <summary>
		/// Same keys as the stasis WantedSearch optional table, without that variant's required
		/// speed.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIWantedSearchModule.AvoidableDoodadTags), HashSet(ID<SimObjectSpawner>.Instance) },
					{ nameof(AIWantedSearchModule.AvoidableDoodadBuffer), Float },
				});

		public static readonly AIWantedSearchModuleRules Instance = new AIWantedSearchModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "WantedSearch";
	}
}
