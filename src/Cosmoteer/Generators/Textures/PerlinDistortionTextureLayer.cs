/*
 * Checks the PerlinDistortion texture layer, which TextureLayer picks by Type. It has the same
 * Name as the heightmap variant, so the table doing the lookup decides which set applies.
 * PerlinNoise is required. This variant also accepts Wrap along with Distortion and EdgeEffects.
 */
using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class PerlinDistortionTextureLayer : TextureLayer.Leaf
{
	public sealed override string Name => "PerlinDistortion";

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new
	(
		new Dictionary<string, Validatable>()
		{
			{ "PerlinNoise", PerlinNoise2D.Instance }
		}
	);

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "Distortion", BasicType.Float },
			{ "Wrap", BasicType.Bool },
			{ "EdgeEffects", PerlinNoiseEdgeEffects.Instance }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public PerlinDistortionTextureLayer() : base() { }

	public static readonly PerlinDistortionTextureLayer Instance = new();
}
