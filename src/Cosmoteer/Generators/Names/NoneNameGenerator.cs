/*
 * Name generator leaf with no fields at all, registered as None.
 */
namespace ObjectText.Analyzer.Cosmoteer.Generators.Names;

internal sealed class NoneNameGenerator : NameGenerator.Leaf
{
	public static readonly NoneNameGenerator Instance = new();
	public override string Name => "None";
}
