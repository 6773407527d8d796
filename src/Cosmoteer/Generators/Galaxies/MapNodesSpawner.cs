/*
 * Schema for the MapNodes galaxy spawner leaf: node count and distance are given as ranges, and
 * connection radius as a float. Noise settings and a name generator may be attached. The name
 * generator is checked by the shared NameGenerator schema, which links galaxy spawning to the name
 * generator tables.
 */
using ObjectText.Analyzer.Cosmoteer.Generators.Names;
using ObjectText.Analyzer.Halfling.Generator;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;
using static ObjectText.Analyzer.BasicType;

internal sealed class MapNodesSpawner : GalaxySpawner.Leaf
{
	public static readonly MapNodesSpawner Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
	{
		{ "Count", Range.Instance(Int) },
		{ "Distance", Range.Instance(Float) },
		{ "ConnectionRadius", Float },
	});
	/// <summary>
	/// The combined optional set is SpawnChance from BaseOptional plus NoiseRange, two keys in all.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "NoiseRange", Range.Instance(Float) },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>()
	{
		{ "PerlinNoise", PerlinNoise2D.Instance },
		{ "NameGenerator", NameGenerator.Instance },
	});
	public override string Name => "MapNodes";
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
