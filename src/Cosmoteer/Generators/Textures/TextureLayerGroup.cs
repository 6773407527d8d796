using static ObjectText.Analyzer.Cosmoteer.Generators.Textures.TextureLayer;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class TextureLayerGroup : Leaf
{
	public sealed override string Name => "LayerGroup";

	/// <summary>
	/// SubLayers is checked with TextureLayer itself, so groups can nest to any depth. It is built
	/// when first used, after TextureLayer.Instance is set.
	/// </summary>
	private static readonly Lazy<ReadOnlyDictionary<string, Validatable>> _required = new
	(
		() => new(new Dictionary<string, Validatable>()
		{
			{ "SubLayers", BasicType.Array(TextureLayer.Instance) }
		})
	);

	/// <summary>
	/// BaseColor here is an integer colour, like the generator's BaseColor.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "ImportClippingMask", BasicType.Bool },
			{ "BaseColor", IntColor.Instance }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required.Value;
	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public TextureLayerGroup() : base() { }

	public static readonly TextureLayerGroup Instance = new();
}
