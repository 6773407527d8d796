/*
 * Rectangle structure module rules: the shared Part option as it is, and the shared
 * optional-nullable keys plus integer bounds for width and height.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages.Structural;

internal sealed class RectangleModule : StructureModule.Leaf
{
	public static readonly RectangleModule Instance = new();
	public override string Name => "RectangleModule";
	/// <summary>
	/// Width and height are validated as Int here, while CircleModule validates its radii as Float.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "MinWidth", BasicType.Int },
			{ "MaxWidth", BasicType.Int },
			{ "MinHeight", BasicType.Int },
			{ "MaxHeight", BasicType.Int },
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
