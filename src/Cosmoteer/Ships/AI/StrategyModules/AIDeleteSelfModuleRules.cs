/*
 * Registers the DeleteSelf strategy module and declares no required or optional fields.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules
{
	internal sealed class AIDeleteSelfModuleRules : AIStrategyModuleRules.Leaf
	{
		public static readonly AIDeleteSelfModuleRules Instance = new AIDeleteSelfModuleRules();

		public override string Name => "DeleteSelf";
	}
}
