/*
 * Checks a SolidColor texture layer using only the shared TextureLayer.Leaf options, with no keys
 * of its own.
 */
namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class SolidColorTextureLayer : TextureLayer.Leaf
{
	public sealed override string Name => "SolidColor";

	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	public SolidColorTextureLayer() : base() { }

	public static readonly SolidColorTextureLayer Instance = new();
}
