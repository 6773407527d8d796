/*
 * Describes a stat toggle button with a required tooltip key and icon, an optional integer
 * SortPriority and an optional nullable EnabledByDefault flag.
 */
namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Build.Stats
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using ObjectText.Analyzer.Cosmoteer;
	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class StatToggleButtonRules : NullableGroupValidatable
	{
		/// <summary>
		/// ToggledShipStatWidgetRules refers to these entries through
		/// ID&lt;StatToggleButtonRules&gt; in its ToggleButtonID field.
		/// </summary>
		public static readonly StatToggleButtonRules Instance = new();
		
		/// <summary>
		/// TooltipKey is checked only as a plain string, not as a KeyString like the NameKey fields
		/// elsewhere.
		/// </summary>
		private static readonly ReadOnlyDictionary<String,Validatable> _required = new(new Dictionary<String, Validatable>
		{
			{ "TooltipKey",BasicType.String },
			{ "Icon",Sprite.Instance }
		});
		
		private static readonly ReadOnlyDictionary<String,Validatable> _optional = new(new Dictionary<String, Validatable>
		{
			{ "SortPriority",BasicType.Int }
		});
		
		private static readonly ReadOnlyDictionary<String,Validatable> _optionalNullable = new(new Dictionary<String, Validatable>
		{
			{ "EnabledByDefault",BasicType.Bool }
		});
		
		public override String Name => "StatToggleButton";
		protected override ReadOnlyDictionary<String,Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<String,Validatable> OptionalNodes => _optional;
		protected override ReadOnlyDictionary<String,Validatable> OptionalNullableNodes => _optionalNullable;
	}
}
