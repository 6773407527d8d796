/*
 * Entry point for validating one galaxy spawner: a TypeValidatable holding a table from type names
 * to leaf schemas. The nested Leaf base gives the leaves a shared optional SpawnChance float, and
 * the leaves shown copy it into their own tables.
 */
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Map;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;
using static ObjectText.Analyzer.BasicType;

internal sealed class GalaxySpawner : TypeValidatable
{
	public static readonly GalaxySpawner Instance = new();
	/// <summary>
	/// OrdinalIgnoreCase makes "mapnodes" and "MapNodes" select the same leaf.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
	{
		{ "Factions", FactionsSpawner.Instance },
		{ "MapNodes", MapNodesSpawner.Instance },
		{ "RandomNodeFactions", RandomNodeFactionsSpawner.Instance },
		{ "FactionNodeTiers", FactionNodeTiersSpawner.Instance },
		{ "ProgressionNodeTiers", ProgressionNodeTiersSpawner.Instance },
		{ "RandomNodeTiers", RandomNodeTiersSpawner.Instance },
		{ "RandomSectorTypes", RandomSectorTypesSpawner.Instance },
		{ "StartingNodePicker", StartingNodePickerSpawner.Instance },
	});

	internal abstract class Leaf : NullableGroupValidatable
	{
		/// <summary>
		/// Leaves that override OptionalNodes build on this table by copying it, so SpawnChance
		/// must not be repeated in their own initializers or Add throws on the duplicate key.
		/// </summary>
		protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>()
		{
			{ "SpawnChance", Float },
		});
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
	}
	public GalaxySpawner() : base("Type")
	{
	}
	public override string Name => "GalaxySpawner";
	protected override ReadOnlyDictionary<string, Validatable> Types => _types;
}
