/*
 * Describes the fields of a ship AI definition: one required UpdateInterval, plus optional flags,
 * a name key and five module arrays. Each array's elements go to the matching module table, which
 * picks a leaf validator by type name. This class therefore sits above every module table shown
 * here.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class ShipAIRules : GroupValidatable
	{
		/// <summary>
		/// Keys come from nameof on IShipAIBehavior members, so renaming such a member renames the
		/// expected field. UpdateInterval is validated as Range wrapped around Time.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(IShipAIBehavior.UpdateInterval), Range.Instance(Time.Instance) }
				});

		/// <summary>
		/// Built with the default comparer, unlike the case-insensitive module tables. The four Is
		/// flags are Bool and NameKey uses KeyString. Each Modules entry wraps its family table's
		/// Instance in BasicType.Array.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(IShipAIBehavior.NameKey), KeyString.Instance }
					,{ nameof(IShipAIBehavior.IsAvailableInCreativeMode), BasicType.Bool }
					,{ nameof(IShipAIBehavior.IsCreativeModeDefault), BasicType.Bool }
					,{ nameof(IShipAIBehavior.IsAvailableInMultiplayer), BasicType.Bool }
					,{ nameof(IShipAIBehavior.IsMultiplayerDefault), BasicType.Bool }
					,{ nameof(IShipAIBehavior.StrategyModules), BasicType.Array(AIStrategyModuleRules.Instance) }
					,{ nameof(IShipAIBehavior.TacticsModules), BasicType.Array(AITacticsModuleRules.Instance) }
					,{ nameof(IShipAIBehavior.TargetingModules), BasicType.Array(AITargetingModuleRules.Instance) }
					,{ nameof(IShipAIBehavior.CommsModules), BasicType.Array(AICommsModuleRules.Instance) }
					,{ nameof(IShipAIBehavior.StasisModules), BasicType.Array(AIStasisModuleRules.Instance) }
				});

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		/// <summary>
		/// Declared after both tables. Static initializers run in textual order, so the tables are
		/// set before this instance exists.
		/// </summary>
		public static readonly ShipAIRules Instance = new ShipAIRules();

		public override string Name => "ShipAI";
	}
}
