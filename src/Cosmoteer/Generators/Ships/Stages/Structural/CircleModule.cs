/*
 * Circle structure module rules: the shared Part option as it is, and the shared optional-nullable
 * keys plus a minimum and maximum float radius.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages.Structural;

internal sealed class CircleModule : StructureModule.Leaf
{
	public static readonly CircleModule Instance = new();
	public override string Name => "CircleModule";
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "MinRadius", BasicType.Float },
			{ "MaxRadius", BasicType.Float }
		});
	/// <summary>
	/// Returns the shared Leaf table directly, since circles add no plain optional keys.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
