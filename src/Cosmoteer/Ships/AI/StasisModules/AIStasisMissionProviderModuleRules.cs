/*
 * Registers the MissionProvider stasis module, which has no entry in the strategy table and
 * declares no fields of its own.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StasisModules
{
	internal sealed class AIStasisMissionProviderModuleRules : AIStasisModuleRules.Leaf
	{
		public static readonly AIStasisMissionProviderModuleRules Instance = new AIStasisMissionProviderModuleRules();

		public override string Name => "MissionProvider";
	}
}
