/*
 * Lists the single optional field of the HoldPosition strategy module, a Bool named HoldRotation;
 * nothing is required.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using static ObjectText.Analyzer.BasicType;

	internal sealed class AIHoldPositionModuleRules : AIStrategyModuleRules.Leaf
	{
		/// <summary>
		/// Keyed by nameof(AIHoldPositionModule.HoldRotation), so the field name follows that
		/// member.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>
				{
					{ nameof(AIHoldPositionModule.HoldRotation), Bool },
				});

		public static readonly AIHoldPositionModuleRules Instance = new AIHoldPositionModuleRules();

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "HoldPosition";
	}
}
