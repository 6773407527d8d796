/*
 * Checks the Perlin texture layer. It requires PerlinNoise and adds EdgeEffects to the optional
 * keys.
 */
using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class PerlinTextureLayer : BaseValueMapTextureLayer
{
	public sealed override string Name => "Perlin";

	/// <summary>
	/// This copies BaseRequiredNodes so the base's required keys still apply alongside PerlinNoise;
	/// a plain new dictionary would drop them.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new
	(
		new Dictionary<string, Validatable>(BaseRequiredNodes)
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

	public PerlinTextureLayer() { }

	public static readonly PerlinTextureLayer Instance = new();
}
