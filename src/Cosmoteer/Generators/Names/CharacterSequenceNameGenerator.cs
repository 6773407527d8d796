/*
 * Name generator leaf whose two required fields are a String of available characters and an Int
 * length. Its Name, CharacterSequence, matches the key under which NameGenerator registers it, and
 * it overrides no optional sets.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Names;
using static ObjectText.Analyzer.BasicType;

internal sealed class CharacterSequenceNameGenerator : NameGenerator.Leaf
{
	public static readonly CharacterSequenceNameGenerator Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
	{
		{ "AvailableCharacters", String },
		{ "Length", Int },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	public override string Name => "CharacterSequence";
}
