/*
 * Checks a HeightmapToNormals texture layer by adding HeightExponent and HeightMapName to
 * BaseNormalsTextureLayer's optional keys. RequiredNodes is not overridden, so the base's required
 * keys still apply.
 */
namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class HeightMapToNormalsTextureLayer : BaseNormalsTextureLayer
{
	public sealed override string Name => "HeightmapToNormals";

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "HeightExponent", BasicType.Float },
			{ "HeightMapName", BasicType.String }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public HeightMapToNormalsTextureLayer() { }

	public static readonly HeightMapToNormalsTextureLayer Instance = new();
}
