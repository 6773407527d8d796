/*
 * Lists fields for the AreaPatrol strategy module: DefaultPatrolRadius is required as a Float, and
 * the doodad avoidance tags and buffer are optional. It shares its name with the stasis AreaPatrol
 * rules but does not require DefaultStasisSpeed.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIAreaPatrolModuleRules : AIStrategyModuleRules.Leaf
	{
		/// <summary>
		/// The single required key, named by nameof on AIAreaPatrolModule.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIAreaPatrolModule.DefaultPatrolRadius), Float },
				});

		/// <summary>
		/// Tags are a HashSet of ID&lt;SimObjectSpawner&gt;, and the buffer is a Float.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIAreaPatrolModule.AvoidableDoodadTags), HashSet(ID<SimObjectSpawner>.Instance) },
					{ nameof(AIAreaPatrolModule.AvoidableDoodadBuffer), Float },
				});

		public static readonly AIAreaPatrolModuleRules Instance = new AIAreaPatrolModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "AreaPatrol";
	}
}
