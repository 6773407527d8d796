/*
 * Maps the two tactics-module type names, compared case-insensitively, to their field validators.
 * ShipAIRules uses it for each element of its TacticsModules array.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Ships.AI.TacticsModules;

	internal sealed class AITacticsModuleRules : TypeValidatable
	{
		/// <summary>
		/// Abstract base shared by the two tactics leaf validators.
		/// </summary>
		internal abstract class Leaf : GroupValidatable
		{
			protected Leaf() { }
		}

		public static readonly AITacticsModuleRules Instance = new AITacticsModuleRules();

		public override string Name => "AITacticsModule";

		/// <summary>
		/// Only DefaultAttackRadiusAndRotation and RandomAttackAngle are entries. Any other name
		/// has no match in this table.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _types =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>(System.StringComparer.OrdinalIgnoreCase)
				{
					{ "DefaultAttackRadiusAndRotation", AIDefaultAttackRadiusAndRotationModuleRules.Instance }
					,{ "RandomAttackAngle", AIRandomAttackAngleModuleRules.Instance }
				});

		protected override ReadOnlyDictionary<string, Validatable> Types => _types;

		public AITacticsModuleRules() : base("Type") { }
	}
}
