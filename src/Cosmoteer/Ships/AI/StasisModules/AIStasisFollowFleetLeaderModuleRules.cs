/*
 * Lists fields for the FollowFleetLeader stasis module: a required Float stasis speed plus
 * optional doodad avoidance tags and buffer. The strategy FollowFleetLeader rules declare no
 * fields, so these keys apply only to the stasis form.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StasisModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIStasisFollowFleetLeaderModuleRules : AIStasisModuleRules.Leaf
	{
		/// <summary>
		/// Keys are nameof results from AIStasisFollowFleetLeaderModule, so they track that type's
		/// member names.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIStasisFollowFleetLeaderModule.DefaultStasisSpeed), Float },
				});

		/// <summary>
		/// The same optional pair as the AreaPatrol, ExitSector and WantedSearch stasis rules.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIStasisFollowFleetLeaderModule.AvoidableDoodadTags), HashSet(ID<SimObjectSpawner>.Instance) },
					{ nameof(AIStasisFollowFleetLeaderModule.AvoidableDoodadBuffer), Float },
				});

		public static readonly AIStasisFollowFleetLeaderModuleRules Instance = new AIStasisFollowFleetLeaderModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "FollowFleetLeader";
	}
}
