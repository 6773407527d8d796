/*
 * Type table for name generators: a TypeValidatable whose five entries map type names to leaf
 * schemas, each keyed by the same string that leaf returns as its Name.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Names;

internal sealed class NameGenerator : TypeValidatable
{
	public static readonly NameGenerator Instance = new();
	/// <summary>
	/// Lookup ignores case, so "markov" matches the Markov entry.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
	{
		{ "CharacterSequence", CharacterSequenceNameGenerator.Instance },
		{ "Markov", MarkovGenerator.Instance },
		{ "Multi", MultiNameGenerator.Instance },
		{ "NameList", NameListGenerator.Instance },
		{ "None", NoneNameGenerator.Instance },
	});
	public NameGenerator() : base("Type")
	{
	}

	internal abstract class Leaf : NullableGroupValidatable
	{
	}
	public override string Name => "NameGenerator";
	protected override ReadOnlyDictionary<string, Validatable> Types => _types;
}
