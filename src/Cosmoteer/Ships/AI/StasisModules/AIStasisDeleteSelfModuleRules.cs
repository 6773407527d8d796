/*
 * Registers the DeleteSelf stasis module, which declares no required or optional fields of its
 * own.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StasisModules
{
	internal sealed class AIStasisDeleteSelfModuleRules : AIStasisModuleRules.Leaf
	{
		public static readonly AIStasisDeleteSelfModuleRules Instance = new AIStasisDeleteSelfModuleRules();

		public override string Name => "DeleteSelf";
	}
}
