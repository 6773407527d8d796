/*
 * Describes the group each built-in ship entry must match: a required File checked by ShipFile,
 * and optional nullable values that are strings, ints, a faction ID or a set of tag IDs.
 * BuiltinShipsDatabase runs the shared Instance on every item of its list.
 */
namespace ObjectText.Analyzer.Cosmoteer.Data
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using ObjectText.Analyzer.Cosmoteer;
	using ObjectText.Analyzer.Cosmoteer.Factions;
	using ObjectText.Analyzer.Cosmoteer.Ships;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class BuiltinShipRules : NullableGroupValidatable
	{
		public static readonly BuiltinShipRules Instance = new();
		
		/// <summary>
		/// Both tables use the default case-sensitive string comparer, unlike the case-insensitive
		/// type table in TileBrush.
		/// </summary>
		private static readonly ReadOnlyDictionary<String,Validatable> _required = new(new Dictionary<String, Validatable>
		{
			{ "File",ShipFile.Instance }
		});
		
		private static readonly ReadOnlyDictionary<String,Validatable> _optionalNullable = new(new Dictionary<String, Validatable>
		{
			{ "IDPrefix",BasicType.String },
			{ "Faction",ID<FactionRules>.Instance },
			{ "Tier",BasicType.Int },
			{ "SpawnTier",BasicType.Int },
			{ "Difficulty",BasicType.Int },
			{ "Tags",BasicType.HashSet(ID<BuiltinShipTag>.Instance) }
		});
		
		public override String Name => "BuiltinShip";
		protected override ReadOnlyDictionary<String,Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<String,Validatable> OptionalNullableNodes => _optionalNullable;
	}
}
