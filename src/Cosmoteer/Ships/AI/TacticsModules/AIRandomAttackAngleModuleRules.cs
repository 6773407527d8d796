/*
 * Lists fields for the RandomAttackAngle tactics module: a required AttackAngleChangeInterval and
 * optional AttackAngleChangeDelta and CoordinateFlanking.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.TacticsModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIRandomAttackAngleModuleRules : AITacticsModuleRules.Leaf
	{
		/// <summary>
		/// Range over Time, the same shape as ShipAIRules' UpdateInterval.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIRandomAttackAngleModule.AttackAngleChangeInterval), Range.Instance(Time.Instance) },
				});

		/// <summary>
		/// The delta wraps Angle.Instance in Range rather than using a Float, and
		/// CoordinateFlanking is a Bool.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIRandomAttackAngleModule.AttackAngleChangeDelta), Range.Instance(Angle.Instance) },
					{ nameof(AIRandomAttackAngleModule.CoordinateFlanking), Bool },
				});

		public static readonly AIRandomAttackAngleModuleRules Instance = new AIRandomAttackAngleModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "RandomAttackAngle";
	}
}
