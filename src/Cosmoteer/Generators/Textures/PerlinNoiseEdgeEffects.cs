/*
 * Checks per-edge adjustments for perlin noise. The four multiply keys are plain optional floats.
 * The add and exponent values for each edge may be written under either of two names, and the
 * AlternativePairs table handles those.
 */
using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class PerlinNoiseEdgeEffects : AlternativeGroupValidatable
{
	public sealed override string Name => "PerlinNoiseEdgeEffects";

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>()
		{
			{ "LeftMultiply", BasicType.Float },
			{ "RightMultiply", BasicType.Float },
			{ "TopMultiply", BasicType.Float },
			{ "BottomMultiply", BasicType.Float }
		}
	);

	/// <summary>
	/// Each pair lists two accepted spellings for one value, with the validator at the matching
	/// index. For example, the left edge's additive term may be given as LeftAdd or as
	/// LeftEdgeEffect, and both are floats.
	/// </summary>
	private static readonly (string[] Names, Validatable[] Validatables)[] _optionalAlternativePairs =
	[
		(["LeftAdd", "LeftEdgeEffect"], [BasicType.Float, BasicType.Float]),
		(["RightAdd", "RightEdgeEffect"], [BasicType.Float, BasicType.Float]),
		(["TopAdd", "TopEdgeEffect"], [BasicType.Float, BasicType.Float]),
		(["BottomAdd", "BottomEdgeEffect"], [BasicType.Float, BasicType.Float]),
		(["LeftExponent", "LeftEdgeEffectExponent"], [BasicType.Float, BasicType.Float]),
		(["RightExponent", "RightEdgeEffectExponent"], [BasicType.Float, BasicType.Float]),
		(["TopExponent", "TopEdgeEffectExponent"], [BasicType.Float, BasicType.Float]),
		(["BottomExponent", "BottomEdgeEffectExponent"], [BasicType.Float, BasicType.Float])
	];

	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected sealed override (string[], Validatable[])[] OptionalAlternativePairs => _optionalAlternativePairs;

	public PerlinNoiseEdgeEffects() { }

	public static readonly PerlinNoiseEdgeEffects Instance = new();
}
