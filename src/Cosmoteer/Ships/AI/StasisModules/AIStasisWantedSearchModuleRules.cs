/*
 * Lists fields for the WantedSearch stasis module: a required Float DefaultStasisSpeed and
 * optional doodad avoidance tags and buffer. Its strategy counterpart, AIWantedSearchModuleRules,
 * keeps the optional pair but has no required table.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StasisModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIStasisWantedSearchModuleRules : AIStasisModuleRules.Leaf
	{
		/// <summary>
		/// The only required key, checked as a Float.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIStasisWantedSearchModule.DefaultStasisSpeed), Float },
				});

		/// <summary>
		/// Tags are a HashSet of ID&lt;SimObjectSpawner&gt;, and the buffer is a Float.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIStasisWantedSearchModule.AvoidableDoodadTags), HashSet(ID<SimObjectSpawner>.Instance) },
					{ nameof(AIStasisWantedSearchModule.AvoidableDoodadBuffer), Float },
				});

		/// <summary>
		/// Declared after the tables, so they are initialized before this instance is built.
		/// </summary>
		public static readonly AIStasisWantedSearchModuleRules Instance = new AIStasisWantedSearchModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "WantedSearch";
	}
}
