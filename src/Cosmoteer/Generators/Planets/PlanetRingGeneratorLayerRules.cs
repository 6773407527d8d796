/*
 * Ring layer rules: the inherited texture-layer optional keys plus ring thickness, resolution,
 * tilt, angle and shadow settings.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Planets;

internal sealed class PlanetRingGeneratorLayerRules : PlanetTextureGeneratorLayerRules
{
	public static readonly PlanetRingGeneratorLayerRules Instance = new();
	public override string Name => "RingGenerator";
	/// <summary>
	/// Tilt and Angle are validated by Range.Instance wrapped around Angle, the same wrapping
	/// LayerSpin uses with floats.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "RingThickness", BasicType.Float },
			{ "Resolution", IntVector2.Instance },
			{ "Tilt", Range.Instance(Angle.Instance) },
			{ "Angle", Range.Instance(Angle.Instance) },
			{ "ShadowSphereRadius", BasicType.Float },
			{ "Penumbra", BasicType.Float }
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
