/*
 * Multi name generator leaf that combines sub-generators: SubGenerators is an array of Entry
 * groups, and AddComma and AddSpace are optional flags. Each Entry wraps a nested NameGenerator
 * plus an optional Chance. The schema is therefore recursive through NameGenerator, which lists
 * this class among its types.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Names;
using static ObjectText.Analyzer.BasicType;

internal sealed class MultiNameGenerator : NameGenerator.Leaf
{
	public static readonly MultiNameGenerator Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
	{
		{ "SubGenerators", Array(Entry.Instance) },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
	{
		{ "AddComma", Bool },
		{ "AddSpace", Bool },
	});
	/// <summary>
	/// Entry is a plain GroupValidatable rather than a Leaf, so it is checked only as an array
	/// element and has no entry in the NameGenerator type table.
	/// </summary>
	public class Entry : GroupValidatable
	{
		public static readonly Entry Instance = new();
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
		{
			{ "", NameGenerator.Instance },
		});
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
		{
			{ "Chance", Float },
		});
		public override string Name => "Entry";
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	}
	public override string Name => "Multi";
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
