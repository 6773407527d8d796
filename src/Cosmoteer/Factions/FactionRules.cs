/*
 * Describes a faction group in which all six listed fields are required, among them its own ID, a
 * sprite icon, a border color and two integer player indices.
 */
namespace ObjectText.Analyzer.Cosmoteer.Factions
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class FactionRules : GroupValidatable
	{
		public static readonly FactionRules Instance = new();
		
		/// <summary>
		/// ID&lt;FactionRules&gt; is the same ID type that BuiltinShipRules uses for a ship's
		/// Faction.
		/// </summary>
		private static readonly ReadOnlyDictionary<String,Validatable> _required = new(new Dictionary<String, Validatable>
		{
			{ "ID",ID<FactionRules>.Instance },
			{ "NameKey",KeyString.Instance },
			{ "Icon",Sprite.Instance },
			{ "BorderColor",Color.Instance },
			{ "MilitaryPlayerIndex",BasicType.Int },
			{ "CivilianPlayerIndex",BasicType.Int }
		});
		
		public override String Name => "Faction";
		protected override ReadOnlyDictionary<String,Validatable> RequiredNodes => _required;
	}
}
