/*
 * Describes the accepted shape of a color ramp node: one "Colors" array in which each element is
 * checked by the nested entry rules. Both classes are stateless singletons that pass fixed
 * key-to-validator tables to their base class through property overrides.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Planets;

internal sealed class ColorRamp : NullableGroupValidatable
{
	public static readonly ColorRamp Instance = new();
	public override string Name => "ColorRamp";
	private static readonly ReadOnlyDictionary<string, Validatable> _requiredNullable = new(new Dictionary<string, Validatable>
	{
		{ "Colors", BasicType.Array(ColorRampEntries.Instance) }
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNullableNodes => _requiredNullable;
	/// <summary>
	/// A ramp entry needs "Pos" and "Color", while "Segments" may be left out. An entry holding
	/// only Pos 0.5 and a Color is enough.
	/// </summary>
	internal sealed class ColorRampEntries : NullableGroupValidatable
	{
		public static readonly ColorRampEntries Instance = new();
		public override string Name => "ColorRampEntries";
		private static readonly ReadOnlyDictionary<string, Validatable> _requiredNullable = new(new Dictionary<string, Validatable>
		{
			{ "Pos", BasicType.Float },
			{ "Color", IntColor.Instance }
		});
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
		{
			{ "Segments", BasicType.Int }
		});
		protected override ReadOnlyDictionary<string, Validatable> RequiredNullableNodes => _requiredNullable;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	}
}
