/*
 * Checks the PerlinDistortion heightmap layer, which HeightMapLayer picks when Type is
 * PerlinDistortion in any letter case. A PerlinNoise block is required. The optional keys are the
 * shared heightmap Leaf options plus Distortion and EdgeEffects.
 */
using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class PerlinDistortionHeightMapLayer : HeightMapLayer.Leaf
{
	public sealed override string Name => "PerlinDistortion";

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new
	(
		new Dictionary<string, Validatable>()
		{
			{ "PerlinNoise", PerlinNoise2D.Instance }
		}
	);

	/// <summary>
	/// The copy of BaseOptional is made first and the initializer then calls Add. Repeating a key
	/// already in BaseOptional would throw ArgumentException when the type is initialized.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "Distortion", BasicType.Float },
			{ "EdgeEffects", PerlinNoiseEdgeEffects.Instance }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public PerlinDistortionHeightMapLayer() : base() { }

	public static readonly PerlinDistortionHeightMapLayer Instance = new();
}
