/*
 * Schema for the RandomNodeFactions spawner leaf, which has no required fields. It may map faction
 * IDs to strength ranges and carry a GuaranteeFactions flag, on top of the shared SpawnChance.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Factions;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;
using static ObjectText.Analyzer.BasicType;

internal sealed class RandomNodeFactionsSpawner : GalaxySpawner.Leaf
{
	public static readonly RandomNodeFactionsSpawner Instance = new();
	/// <summary>
	/// FactionStrengths is checked by Dictionary with FactionRules IDs as keys and Float ranges as
	/// values, with "Key" and "Value" passed as its name arguments.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "FactionStrengths", Dictionary(ID<FactionRules>.Instance, Range.Instance(Float), "Key", "Value") },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>()
	{
		{ "GuaranteeFactions", Bool },
	});
	public override string Name => "RandomNodeFactions";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
