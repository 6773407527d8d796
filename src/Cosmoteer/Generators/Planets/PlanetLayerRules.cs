/*
 * Picks the rules for a planet layer by its kind. The base is given the key "Type", and the Types
 * table maps each accepted kind name to the singleton rules for that layer. Leaf holds the
 * optional settings that the concrete layer rules copy and extend.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Planets;

internal sealed class PlanetLayerRules : TypeValidatable
{
	public static readonly PlanetLayerRules Instance = new();
	public override string Name => "PlanetLayer";
	/// <summary>
	/// Built with OrdinalIgnoreCase, so a lookup of "ringgenerator" finds the same entry as
	/// "RingGenerator".
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types =
		new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
		{
			{ "WavesGenerator", PlanetWavesGeneratorLayerRules.Instance },
			{ "TextureGenerator", PlanetTextureGeneratorLayerRules.Instance },
			{ "HaloGenerator", PlanetHaloGeneratorLayerRules.Instance },
			{ "RingGenerator", PlanetRingGeneratorLayerRules.Instance }
		});
	protected override ReadOnlyDictionary<string, Validatable> Types => _types;
	public PlanetLayerRules() : base("Type") { }
	internal abstract class Leaf : NullableGroupValidatable
	{
		protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional =
			new(new Dictionary<string, Validatable>
			{
				{ "Name", BasicType.String },
				{ "Enabled", BasicType.Bool },
				{ "Seed", BasicType.UInt },
				{ "Chance", BasicType.Float },
				{ "Scale", BasicType.Float },
				{ "LayerParamsSeed", BasicType.UInt },
				{ "LayerSpin", Range.Instance(BasicType.Float) },
				{ "DiffuseDarkness", BasicType.Float },
				{ "DarknessExponent", BasicType.Float },
				{ "InvertDarkness", BasicType.Bool },
				{ "SpecularStrength", BasicType.Float },
				{ "SpecularShine", BasicType.Float }
			});
		/// <summary>
		/// Re-declared abstract so that each concrete layer must supply its own optional table.
		/// </summary>
		protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
		protected Leaf() { }
	}
}
