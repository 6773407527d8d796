/*
 * Checks the PerlinNormals texture layer. Its required set holds only PerlinNoise and, being an
 * override, replaces whatever required set BaseNormalsTextureLayer declares. EdgeEffects is added
 * to the base's optional keys.
 */
using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class PerlinNormalsTextureLayer : BaseNormalsTextureLayer
{
	public sealed override string Name => "PerlinNormals";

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

	public PerlinNormalsTextureLayer() { }

	public static readonly PerlinNormalsTextureLayer Instance = new();
}
