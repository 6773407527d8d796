/*
 * Schema for a planet style: it requires an array of HeightMapGenerator entries. It may add an
 * array of layers, checked by PlanetLayerRules, and a Spin range of floats. As a GroupValidatable
 * it overrides only the required and optional sets.
 */
using ObjectText.Analyzer.Cosmoteer.Generators.Textures;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Planets;
using static ObjectText.Analyzer.BasicType;

internal sealed class PlanetStyleRules : GroupValidatable
{
	public static readonly PlanetStyleRules Instance = new();
	public override string Name => "PlanetStyle";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
	{
		{ "HeightMaps", Array(HeightMapGenerator.Instance) },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
	{
		{ "Layers", Array(PlanetLayerRules.Instance) },
		{ "Spin", Range.Instance(BasicType.Float) },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
