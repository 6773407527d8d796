/*
 * Checks the Perlin heightmap layer. PerlinNoise is required, and EdgeEffects is optional beside
 * the shared heightmap options.
 */
using static ObjectText.Analyzer.Cosmoteer.Generators.Textures.HeightMapLayer;
using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

/// <summary>
/// The static using of HeightMapLayer makes Leaf resolve to HeightMapLayer.Leaf, so BaseOptional
/// here is the heightmap set and not the texture one.
/// </summary>
sealed class PerlinHeightMapLayer : Leaf
{
	public sealed override string Name => "Perlin";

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
			{ "EdgeEffects", PerlinNoiseEdgeEffects.Instance }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public PerlinHeightMapLayer() : base() { }

	public static readonly PerlinHeightMapLayer Instance = new();
}
