/*
 * Serves as the type argument of ID<BuiltinShipTag>, giving tag names their own registry.
 */
namespace ObjectText.Analyzer.Cosmoteer.Data
{
	internal sealed class BuiltinShipTag
	{
		private BuiltinShipTag()
		{
		}
	}
}
