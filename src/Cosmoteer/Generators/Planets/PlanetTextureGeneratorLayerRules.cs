/*
 * Layer schema for a texture-generator planet layer: Material is required. Generator and
 * NormalsGenerator are optional TextureGenerator nodes, added to the optional set copied from the
 * layer leaf base.
 */
using ObjectText.Analyzer.Cosmoteer.Generators.Textures;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Planets;

internal class PlanetTextureGeneratorLayerRules : PlanetLayerRules.Leaf
{
	public static readonly PlanetTextureGeneratorLayerRules Instance = new();
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>()
	{
		{ "Material", Material.Instance },
	});
	/// <summary>
	/// This field's name hides the inherited BaseOptional, so the parent table must be qualified
	/// here; both tables are protected, so subclasses of this unsealed class can reach them.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(PlanetLayerRules.Leaf.BaseOptional)
	{
		{ "Generator", TextureGenerator.Instance },
		{ "NormalsGenerator", TextureGenerator.Instance },
	});
	public override string Name => "TextureGenerator";
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
