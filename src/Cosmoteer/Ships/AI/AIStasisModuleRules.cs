/*
 * Maps each stasis-module type name to the validator for that module's fields. ShipAIRules wraps
 * the shared Instance in BasicType.Array for its StasisModules field. The nested Leaf class is the
 * common base of every validator registered in the table.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Ships.AI.StasisModules;

	internal sealed class AIStasisModuleRules : TypeValidatable
	{
		/// <summary>
		/// Abstract base for the stasis leaf validators. Its protected constructor lets only
		/// subclasses create instances.
		/// </summary>
		internal abstract class Leaf : GroupValidatable
		{
			protected Leaf() { }
		}

		public static readonly AIStasisModuleRules Instance = new AIStasisModuleRules();

		public override string Name => "AIStasisModule";

		/// <summary>
		/// Six entries keyed with OrdinalIgnoreCase, so "exitsector" finds the same rules as
		/// "ExitSector". Adding a stasis module means adding its Leaf subclass's Instance here.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _types =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>(System.StringComparer.OrdinalIgnoreCase)
				{
					{ "AreaPatrol", AIStasisAreaPatrolModuleRules.Instance }
					,{ "DeleteSelf", AIStasisDeleteSelfModuleRules.Instance }
					,{ "ExitSector", AIStasisExitSectorModuleRules.Instance }
					,{ "FollowFleetLeader", AIStasisFollowFleetLeaderModuleRules.Instance }
					,{ "MissionProvider", AIStasisMissionProviderModuleRules.Instance }
					,{ "WantedSearch", AIStasisWantedSearchModuleRules.Instance }
				});

		protected override ReadOnlyDictionary<string, Validatable> Types => _types;

		/// <summary>
		/// Passes "Type" to the TypeValidatable constructor, the same argument the strategy,
		/// tactics and targeting tables use.
		/// </summary>
		public AIStasisModuleRules() : base("Type") { }
	}
}
