/*
 * Checks the top-level texture generator block. Layers is required, and each of its elements goes
 * to TextureLayer, which dispatches on Type. SampleMode and BaseColor are optional.
 */
namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

sealed class TextureGenerator : GroupValidatable
{
	public sealed override string Name => "TextureGenerator";

	/// <summary>
	/// Layers is the only required key. An array element whose Type is not in TextureLayer's table
	/// is handled by that dispatcher, not here.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new
	(
		new Dictionary<string, Validatable>()
		{
			{ "Layers", BasicType.Array(TextureLayer.Instance) }
		}
	);

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>()
		{
			{ "SampleMode", GameEnums.TextureSampleMode },
			{ "BaseColor", IntColor.Instance }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public TextureGenerator() : base() { }

	public static readonly TextureGenerator Instance = new();
}
