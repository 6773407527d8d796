/*
 * Describes the stat bar widget, a leaf of IShipStatWidgetRules, through three tables. NameKey and
 * Icon are required, AddCrewToProvidedStat and RoundUp are optional booleans, and the optional
 * nullable values cover number format, custom text, stat references, markers, segment sprite and
 * color range. Range is aliased to ObjectText.Analyzer.Range because using System also imports
 * System.Range.
 */
namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Build.Stats
{
	using System;
	using Range = ObjectText.Analyzer.Range;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using ObjectText.Analyzer.Cosmoteer;
	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Analyzer.Halfling.Gui;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class StatBarRules : IShipStatWidgetRules.Leaf
	{
		public static readonly StatBarRules Instance = new();
		
		private static readonly ReadOnlyDictionary<String,Validatable> _required = new(new Dictionary<String, Validatable>
		{
			{ "NameKey",KeyString.Instance },
			{ "Icon",Sprite.Instance }
		});
		
		private static readonly ReadOnlyDictionary<String,Validatable> _optional = new(new Dictionary<String, Validatable>
		{
			{ "AddCrewToProvidedStat",BasicType.Bool },
			{ "RoundUp",BasicType.Bool }
		});
		
		/// <summary>
		/// RecommendedStat and ProvidedStat must each name a PartStatRules ID,
		/// AdditionalStatMarkers is an array of StatBarMarkerRules entries, and ColorLerp is a
		/// range whose ends are colors.
		/// </summary>
		private static readonly ReadOnlyDictionary<String,Validatable> _optionalNullable = new(new Dictionary<String, Validatable>
		{
			{ "NumberFormat",BasicType.String },
			{ "CustomValueTextKey",BasicType.String },
			{ "CustomTooltipTextKey",BasicType.String },
			{ "CustomValueLabel",Label.Instance },
			{ "RecommendedStat",ID<PartStatRules>.Instance },
			{ "AdditionalStatMarkers",BasicType.Array(StatBarMarkerRules.Instance) },
			{ "ProvidedStat",ID<PartStatRules>.Instance },
			{ "IdealExtraSpaceFactor",BasicType.Float },
			{ "BlocksPerValue",BasicType.Float },
			{ "SegmentSprite",Sprite.Instance },
			{ "ColorLerp",Range.Instance(Color.Instance) }
		});
		
		public override String Name => "StatBar";
		protected override ReadOnlyDictionary<String,Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<String,Validatable> OptionalNodes => _optional;
		protected override ReadOnlyDictionary<String,Validatable> OptionalNullableNodes => _optionalNullable;
	}
}
