/*
 * Checks a heightmap layer by looking up its Type value in a case-insensitive table of four leaf
 * validators. The nested Leaf is their shared base. It holds the options common to every heightmap
 * layer, and each leaf copies them and adds its own keys.
 */
using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

#pragma warning disable IDE0028

sealed class HeightMapLayer : TypeValidatable
{
	public sealed override string Name => "HeightMapLayer";

	protected sealed override ReadOnlyDictionary<string, Validatable> Types => _types;

	/// <summary>
	/// Because of OrdinalIgnoreCase, "perlin" and "Perlin" pick the same entry. A new layer kind
	/// needs an entry here pointing to its Instance.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types = new
	(
		new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
		{
			{ "PerlinDistortion", PerlinDistortionHeightMapLayer.Instance },
			{ "Perlin", PerlinHeightMapLayer.Instance },
			{ "RemapRange", RemapRangeHeightMapLayer.Instance },
			{ "Swirl", SwirlHeightMapLayer.Instance }
		}
	);

	/// <summary>
	/// "Type" names the key whose value is looked up in Types.
	/// </summary>
	public HeightMapLayer() : base("Type") { }

	public static readonly HeightMapLayer Instance = new();

	internal abstract class Leaf : GroupValidatable
	{
		protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new
		(
			new Dictionary<string, Validatable>()
			{
				{ "OpacityInRange", Range.Instance(BasicType.Float) },
				{ "OpacityOutRange", Range.Instance(BasicType.Float) },
				{ "Name", BasicType.String },
				{ "Enabled", BasicType.Bool },
				{ "Opacity", BasicType.Float },
				{ "BlendMode", GameEnums.HeightMapLayerBlendMode },
				{ "HeightScale", BasicType.Float }
			}
		);

		/// <summary>
		/// Being abstract, this makes every leaf state its own optional set, usually a copy of
		/// BaseOptional with extra keys.
		/// </summary>
		protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

		protected Leaf() { }
	}
}
