/*
 * Lists the one field of the ExitSector strategy module, an optional IsActivated flag; no required
 * table is overridden.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIExitSectorModuleRules : AIStrategyModuleRules.Leaf
	{
		/// <summary>
		/// IsActivated is checked as Bool, as in the stasis ExitSector rules.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIExitSectorModule.IsActivated), Bool },
				});

		public static readonly AIExitSectorModuleRules Instance = new AIExitSectorModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "ExitSector";
	}
}
