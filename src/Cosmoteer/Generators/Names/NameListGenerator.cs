/*
 * Name list leaf requiring a Names array of Strings. It declares no optional fields and is
 * registered in NameGenerator under NameList, its Name.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Names;
using static ObjectText.Analyzer.BasicType;

internal sealed class NameListGenerator : NameGenerator.Leaf
{
	public static readonly NameListGenerator Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
	{
		{ "Names", Array(String) },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	public override string Name => "NameList";
}
