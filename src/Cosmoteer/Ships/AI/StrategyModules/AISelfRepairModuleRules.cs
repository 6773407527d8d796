/*
 * Lists fields for the SelfRepair strategy module: a required integer RepairChecksPerTick,
 * optional Bool switches for repairing, rebuilding and partial work, and the doodad avoidance
 * pair.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AISelfRepairModuleRules : AIStrategyModuleRules.Leaf
	{
		/// <summary>
		/// Checked as Int, the only integer field in this module.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AISelfRepairModule.RepairChecksPerTick), Int },
				});

		/// <summary>
		/// The four Bool flags are validated independently, so this table rejects no combination of
		/// them.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AISelfRepairModule.RepairDamaged), Bool },
					{ nameof(AISelfRepairModule.RebuildDestroyed), Bool },
					{ nameof(AISelfRepairModule.AllowPartialRepair), Bool },
					{ nameof(AISelfRepairModule.AllowPartialRebuild), Bool },
					{ nameof(AISelfRepairModule.AvoidableDoodadTags), HashSet(ID<SimObjectSpawner>.Instance) },
					{ nameof(AISelfRepairModule.AvoidableDoodadBuffer), Float },
				});

		/// <summary>
		/// Follows both tables, so static initialization has set them first.
		/// </summary>
		public static readonly AISelfRepairModuleRules Instance = new AISelfRepairModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "SelfRepair";
	}
}
