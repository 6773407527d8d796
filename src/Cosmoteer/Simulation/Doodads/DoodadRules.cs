/*
 * Picks the doodad schema by type. The base type validator receives "Type" along with a
 * case-insensitive table from type name to leaf schema. Every leaf derives from the nested Leaf
 * class, which holds the entries all doodad kinds share. Each leaf either copies BaseRequired or
 * BaseOptional and adds its own keys, or reuses a shared table unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class DoodadRules : TypeValidatable
{
	/// <summary>
	/// OrdinalIgnoreCase makes "crew", "CREW" and "Crew" pick the same leaf. Each key equals the
	/// Name of the leaf it maps to, so a new doodad kind needs both a leaf class and an entry here.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _types =
		new (new Dictionary<String, Validatable>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Crew", CrewDoodadRules.Instance },
			{ "FtlGate", FtlGateDoodadRules.Instance },
			{ "GeneratedShip", GeneratedShipDoodadRules.Instance },
			{ "Landmark", LandmarkDoodadRules.Instance },
			{ "Nebula", NebulaDoodadRules.Instance },
			{ "Planet", PlanetDoodadRules.Instance },
			{ "POI", POIDoodadRules.Instance },
			{ "Resource", ResourceDoodadRules.Instance },
			{ "RingedPOI", RingedPOIDoodadRules.Instance },
			{ "Ship", ShipDoodadRules.Instance }
		});
	
	public static readonly DoodadRules Instance = new ();
	
	public override String Name => "Doodad";
	
	public DoodadRules() : base("Type")
	{
	}
	
	protected override ReadOnlyDictionary<String, Validatable> Types => _types;
	
	/// <summary>
	/// Re-declares RequiredNodes and OptionalNodes as abstract, so every leaf must supply both
	/// tables, even when one of them is just a shared base table.
	/// </summary>
	internal abstract class Leaf : GroupValidatable
	{
		/// <summary>
		/// Every leaf has ID and CategoryKey, either through this instance or through a copy of it.
		/// ID is checked as a doodad identifier, the same type that OtherIDs holds as an array.
		/// </summary>
		protected static readonly ReadOnlyDictionary<String, Validatable> BaseRequired =
			new (new Dictionary<String, Validatable>
			{
				{ "ID", Data.ID<DoodadRules>.Instance },
				{ "CategoryKey", KeyString.Instance }
			});
		
		/// <summary>
		/// Tags is a hash set of identifiers typed by SimObjectSpawner, not by DoodadRules.
		/// </summary>
		protected static readonly ReadOnlyDictionary<String, Validatable> BaseOptional =
			new (new Dictionary<String, Validatable>
			{
				{ "OtherIDs", BasicType.Array(Data.ID<DoodadRules>.Instance) },
				{ "Icon", Sprite.Instance },
				{ "DescriptionKey", KeyString.Instance },
				{ "UndiscoveredDescriptionKey", KeyString.Instance },
				{ "HideInCreativeMode", BasicType.Bool },
				{ "SpawnRadius", BasicType.Float },
				{ "Tags", BasicType.HashSet(Data.ID<ObjectText.Analyzer.Cosmoteer.Generators.Simulation.SimObjectSpawner>.Instance) }
			});
		
		protected abstract override ReadOnlyDictionary<String, Validatable> RequiredNodes { get; }
		protected abstract override ReadOnlyDictionary<String, Validatable> OptionalNodes { get; }
	}
}
