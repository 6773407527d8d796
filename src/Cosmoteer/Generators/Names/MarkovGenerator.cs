/*
 * Markov name generator leaf with no required fields. MinLength, MaxLength and
 * MaxConsecutiveConsonants are optional-nullable Ints, and its Name matches the Markov key in the
 * NameGenerator table.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Names;
using static ObjectText.Analyzer.BasicType;

internal sealed class MarkovGenerator : NameGenerator.Leaf
{
	public static readonly MarkovGenerator Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>()
	{
		{ "MinLength", Int },
		{ "MaxLength", Int },
		{ "MaxConsecutiveConsonants", Int },
	});
	public override string Name => "Markov";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
