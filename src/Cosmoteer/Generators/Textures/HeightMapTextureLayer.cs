/*
 * Checks a Heightmap texture layer. Its required keys come unchanged from
 * BaseValueMapTextureLayer. Its optional keys are that base's BaseOptional plus HeightExponent and
 * HeightMapName.
 */
namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class HeightMapTextureLayer : BaseValueMapTextureLayer
{
	public sealed override string Name => "Heightmap";

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "HeightExponent", BasicType.Float },
			{ "HeightMapName", BasicType.String }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequiredNodes;
	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public HeightMapTextureLayer() { }
	public static readonly HeightMapTextureLayer Instance = new();
}
