/*
 * Layer schema for a waves-generator planet layer: Material is required, and Generator and an
 * array of NormalsGenerators are optional. Interval is an optional-nullable float. The class
 * derives from PlanetLayerRules.Leaf directly, not from the texture layer class, so its tables are
 * built here rather than reused.
 */
using ObjectText.Analyzer.Cosmoteer.Generators.Textures;
using System.Collections.ObjectModel;
using static ObjectText.Analyzer.Cosmoteer.Generators.Planets.PlanetLayerRules;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Planets;
using static ObjectText.Analyzer.BasicType;

internal sealed class PlanetWavesGeneratorLayerRules : PlanetLayerRules.Leaf
{
	public static readonly PlanetWavesGeneratorLayerRules Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
	{
		{ "Material", Material.Instance },
	});
	/// <summary>
	/// Unqualified BaseOptional here resolves to PlanetLayerRules.Leaf.BaseOptional, because this
	/// class does not inherit the texture layer's field of the same name.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "Generator", TextureGenerator.Instance },
		{ "NormalsGenerators", Array(TextureGenerator.Instance) },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "Interval", BasicType.Float },
	});
	public override string Name => "WavesGenerator";
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
