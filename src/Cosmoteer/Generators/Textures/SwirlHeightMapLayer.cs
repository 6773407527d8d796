/*
 * Checks the Swirl heightmap layer. It adds SwirlAmount and SwirlExponent to
 * BaseDecalsHeightMapLayer's optional keys and keeps that base's required keys.
 */
namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class SwirlHeightMapLayer : BaseDecalsHeightMapLayer
{
	public sealed override string Name => "Swirl";

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "SwirlAmount", BasicType.Float },
			{ "SwirlExponent", BasicType.Float }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public SwirlHeightMapLayer() : base() { }

	public static readonly SwirlHeightMapLayer Instance = new();
}
