/*
 * Lists fields for the ExitSector stasis module: DefaultStasisSpeed is required, and doodad
 * avoidance tags, a buffer and an IsActivated flag are optional. The strategy ExitSector rules
 * accept only IsActivated, so this variant adds the speed and doodad fields.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StasisModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIStasisExitSectorModuleRules : AIStasisModuleRules.Leaf
	{
		/// <summary>
		/// The only required key, checked as a Float.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIStasisExitSectorModule.DefaultStasisSpeed), Float },
				});

		/// <summary>
		/// IsActivated is the one Bool here and the only field shared with the strategy ExitSector
		/// rules.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIStasisExitSectorModule.AvoidableDoodadTags), HashSet(ID<SimObjectSpawner>.Instance) },
					{ nameof(AIStasisExitSectorModule.AvoidableDoodadBuffer), Float },
					{ nameof(AIStasisExitSectorModule.IsActivated), Bool },
				});

		/// <summary>
		/// Follows the tables, so static initialization order sets them first.
		/// </summary>
		public static readonly AIStasisExitSectorModuleRules Instance = new AIStasisExitSectorModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "ExitSector";
	}
}
