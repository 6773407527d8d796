/*
 * Selects the rules for a structure module by its kind. The base is given the key "Type", and the
 * Types table maps "CircleModule" and "RectangleModule" to their singletons. Leaf holds the tables
 * that both module kinds start from.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages.Structural;

internal sealed class StructureModule : TypeValidatable
{
	public static readonly StructureModule Instance = new();
	public override string Name => "StructureModule";
	/// <summary>
	/// Lookups ignore case, so "circlemodule" finds CircleModule.Instance.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types =
		new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
	{
		{ "CircleModule", CircleModule.Instance },
		{ "RectangleModule", RectangleModule.Instance },
	});
	protected override ReadOnlyDictionary<string, Validatable> Types => _types;
	public StructureModule() : base("Type") { }
	internal abstract class Leaf : NullableGroupValidatable
	{
		protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional =
			new(new Dictionary<string, Validatable>
			{
				{ "Part", ID<PartRules>.Instance }
			});
		protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(new Dictionary<string, Validatable>
		{
			{ "RandomWeight", BasicType.Float },
			{ "AllowedFromDirections", GameEnums.AllowedBuildPointDirections }
		});
		/// <summary>
		/// Both tables are re-declared abstract so that each concrete module must supply its own,
		/// even when it only returns BaseOptional.
		/// </summary>
		protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
		protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
		protected Leaf() { }
	}
}
