/*
 * Lists the fields accepted for an AreaPatrol stasis module: a required patrol radius and stasis
 * speed, both Float, and optional avoidable-doodad tags and buffer. The class is registered under
 * AreaPatrol in AIStasisModuleRules' table.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StasisModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIStasisAreaPatrolModuleRules : AIStasisModuleRules.Leaf
	{
		/// <summary>
		/// Both keys are required here, while the strategy AreaPatrol rules require only
		/// DefaultPatrolRadius.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIStasisAreaPatrolModule.DefaultPatrolRadius), Float },
					{ nameof(AIStasisAreaPatrolModule.DefaultStasisSpeed), Float }
				});

		/// <summary>
		/// AvoidableDoodadTags is a HashSet of ID&lt;SimObjectSpawner&gt; values, and the buffer is
		/// a Float.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIStasisAreaPatrolModule.AvoidableDoodadTags), HashSet(ID<SimObjectSpawner>.Instance) },
					{ nameof(AIStasisAreaPatrolModule.AvoidableDoodadBuffer), Float },
				});

		/// <summary>
		/// Declared after the tables so static initialization fills them first.
		/// </summary>
		public static readonly AIStasisAreaPatrolModuleRules Instance = new AIStasisAreaPatrolModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		/// <summary>
		/// Shares this name with the strategy AreaPatrol rules. The two are told apart only by
		/// which table holds them.
		/// </summary>
		public override string Name => "AreaPatrol";
	}
}
