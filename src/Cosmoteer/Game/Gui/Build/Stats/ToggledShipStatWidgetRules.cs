/*
 * Validates a group whose required entry, under the empty key, is checked by IShipStatWidgetRules,
 * with an optional ToggleButtonID that must name a StatToggleButtonRules ID.
 */
namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Build.Stats
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class ToggledShipStatWidgetRules : GroupValidatable
	{
		private static readonly ReadOnlyDictionary<String,Validatable> _required = new(new Dictionary<String, Validatable>
		{
			{ "",IShipStatWidgetRules.Instance }
		});
		
		private static readonly ReadOnlyDictionary<String,Validatable> _optional = new(new Dictionary<String, Validatable>
		{
			{ "ToggleButtonID",ID<StatToggleButtonRules>.Instance }
		});
		
		/// <summary>
		/// Instance is declared after both tables, so static initialization fills them before it is
		/// built.
		/// </summary>
		public static readonly ToggledShipStatWidgetRules Instance = new();
		
		public override String Name => "ToggledShipStatWidget";
		protected override ReadOnlyDictionary<String,Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<String,Validatable> OptionalNodes => _optional;
	}
}
