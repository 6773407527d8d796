/*
 * Lists the three required fields of the ValueTargeter targeting module; it has no optional table.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.TargetingModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIValueTargeterModuleRules : AITargetingModuleRules.Leaf
	{
		/// <summary>
		/// TargetChecksPerUpdate is an Int and both factors are Float. TargetSwitchThresholdFactor
		/// is required here but optional in AggroEnemies.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIValueTargeterModule.TargetChecksPerUpdate), Int },
					{ nameof(AIValueTargeterModule.TargetSwitchThresholdFactor), Float },
					{ nameof(AIValueTargeterModule.TargetValueFactorPerPenetrationDist), Float }
				});

		public static readonly AIValueTargeterModuleRules Instance = new AIValueTargeterModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		public override string Name => "ValueTargeter";
	}
}
