/*
 * Checks one texture layer by looking up its Type value, case-insensitively, in a table of leaf
 * validators. The nested Leaf holds the options common to all texture layers, which each leaf
 * copies and extends. The LayerGroup entry checks its SubLayers with TextureLayer again, so layers
 * can nest.
 */
namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

#pragma warning disable IDE0028

sealed class TextureLayer : TypeValidatable
{
	public sealed override string Name => "TextureLayer";

	protected sealed override ReadOnlyDictionary<string, Validatable> Types => _types;

	/// <summary>
	/// Keys are matched ignoring case. Several share a Name with heightmap leaves, such as Perlin
	/// and PerlinDistortion, but only the texture-layer classes are listed here.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types = new
	(
		new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
		{
			{ "ColorShift", ColorShiftTextureLayer.Instance },
			{ "Grid", GridTextureLayer.Instance },
			{ "PerlinDistortion", PerlinDistortionTextureLayer.Instance },
			{ "SolidColor", SolidColorTextureLayer.Instance },
			{ "LayerGroup", TextureLayerGroup.Instance },
			{ "HeightmapToNormals", HeightMapToNormalsTextureLayer.Instance },
			{ "PerlinNormals", PerlinNormalsTextureLayer.Instance },
			{ "Heightmap", HeightMapTextureLayer.Instance },
			{ "Gradient", GradientTextureLayer.Instance },
			{ "Perlin", PerlinTextureLayer.Instance },
			{ "Swirls", SwirlTextureLayer.Instance },
			{ "Decals", DecalsTextureLayer.Instance }
		}
	);

	/// <summary>
	/// "Type" names the key whose value chooses the entry in Types.
	/// </summary>
	public TextureLayer() : base("Type") { }

	public static readonly TextureLayer Instance = new();

	internal abstract class Leaf : GroupValidatable
	{
		protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new
		(
			new Dictionary<string, Validatable>()
			{
				{ "Name", BasicType.String },
				{ "Enabled", BasicType.Bool },
				{ "Opacity", BasicType.Float },
				{ "BlendMode", GameEnums.TextureLayerBlendMode },
				{ "ColorScale", Color.Instance },
				{ "ReadClippingMask", BasicType.Bool },
				{ "WriteClippingMask", BasicType.Bool },
				{ "WriteTexture", BasicType.Bool }
			}
		);

		/// <summary>
		/// Being abstract, this makes every texture leaf declare its optional set. Most copy
		/// BaseOptional into a new dictionary and add keys, and SolidColor returns BaseOptional as
		/// is.
		/// </summary>
		protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

		protected Leaf() { }
	}
}
