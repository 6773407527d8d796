/*
 * Lists fields for the DefaultAttackRadiusAndRotation tactics module: a required Float switch
 * threshold and an Int count of rotations to check, plus an optional RotateOnly flag and
 * UseSavedAboveHealth value.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.TacticsModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIDefaultAttackRadiusAndRotationModuleRules : AITacticsModuleRules.Leaf
	{
		/// <summary>
		/// Both keys are required; AttackRotationsToCheck is the Int and the threshold factor is a
		/// Float.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIDefaultAttackRadiusAndRotationModule.AttackRotationSwitchThresholdFactor), Float },
					{ nameof(AIDefaultAttackRadiusAndRotationModule.AttackRotationsToCheck), Int },
				});

		/// <summary>
		/// UseSavedAboveHealth is checked as a Float, not a Bool, even though it sits beside the
		/// RotateOnly flag.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIDefaultAttackRadiusAndRotationModule.RotateOnly), Bool },
					{ nameof(AIDefaultAttackRadiusAndRotationModule.UseSavedAboveHealth), Float },
				});

		public static readonly AIDefaultAttackRadiusAndRotationModuleRules Instance = new AIDefaultAttackRadiusAndRotationModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "DefaultAttackRadiusAndRotation";
	}
}
