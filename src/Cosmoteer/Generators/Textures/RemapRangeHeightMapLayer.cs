/*
 * Checks the RemapRange heightmap layer, where Leaf resolves to HeightMapLayer.Leaf through the
 * static using. It adds only optional keys: float input and output ranges and three clamping
 * flags. Required keys stay at whatever the base declares.
 */
using static ObjectText.Analyzer.Cosmoteer.Generators.Textures.HeightMapLayer;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class RemapRangeHeightMapLayer : Leaf
{
	public sealed override string Name => "RemapRange";

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "InputRange", Range.Instance(BasicType.Float) },
			{ "OutputRange", Range.Instance(BasicType.Float) },
			{ "ClampInputValue", BasicType.Bool },
			{ "ClampOutputValue", BasicType.Bool },
			{ "IgnoreOutsideInputRange", BasicType.Bool }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public RemapRangeHeightMapLayer() : base() { }

	public static readonly RemapRangeHeightMapLayer Instance = new();
}
