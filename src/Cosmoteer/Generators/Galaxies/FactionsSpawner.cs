/*
 * Validates the Factions galaxy spawner, which must list per-faction spawn rules and may name a
 * remainder faction. The outer class is a GalaxySpawner.Leaf, so its optional set extends the
 * leaf's shared SpawnChance entry. The nested FactionSpawnRules checks each element of the
 * Factions array. Faction references in both classes are checked with ID<FactionRules>.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Factions;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;
using static ObjectText.Analyzer.BasicType;

internal sealed class FactionsSpawner : GalaxySpawner.Leaf
{
	public static readonly FactionsSpawner Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
	{
		{ "Factions", Array(FactionSpawnRules.Instance) },
	});
	/// <summary>
	/// Copies BaseOptional first, so the optional set is SpawnChance plus these three, four keys in
	/// all; adding SpawnChance again here would make Add throw during type initialization.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "MinRemainderFactionStrength", Float },
		{ "RemainderFactionThreshold", Float },
		{ "AvoidIterations", Int },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>()
	{
		{ "RemainderFaction", ID<FactionRules>.Instance },
	});
	internal sealed class FactionSpawnRules : GroupValidatable
	{
		public static readonly FactionSpawnRules Instance = new();
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
		{
			{ "FactionID", ID<FactionRules>.Instance },
			{ "TerritoryRatio", Float },
		});
		/// <summary>
		/// Unlike the outer table, this one does not copy BaseOptional, so an array element accepts
		/// only these four floats as optional fields.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
		{
			{ "MinFactionStrength", Float },
			{ "AvoidOtherFactionsStrength", Float },
			{ "AvoidEdgeStrength", Float },
			{ "FactionStrengthExponent", Float },
		});
		public override string Name => "FactionsSpawner";
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	}
	public override string Name => "Factions";
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
