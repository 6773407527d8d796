/*
 * Checks the Swirls texture layer. It adds SwirlAmount and SwirlExponent to
 * BaseDecalsTextureLayer's optional keys. Its Name matches the Swirls key in TextureLayer's table.
 */
namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class SwirlTextureLayer : BaseDecalsTextureLayer
{
	public sealed override string Name => "Swirls";

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "SwirlAmount", BasicType.Float },
			{ "SwirlExponent", BasicType.Float }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public SwirlTextureLayer() : base() { }

	public static readonly SwirlTextureLayer Instance = new();
}
