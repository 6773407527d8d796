/*
 * Describes the galaxy map's display settings as one group in which every listed key is required
 * and no optional table is given. The keys cover nodes, connection and course lines, the current
 * and destination node, the FTL ship and faction borders. Each key names the validator its value
 * must pass: sprites, colors, angles, vectors, times, float ranges, a camera or a background style
 * ID. Range is aliased to ObjectText.Analyzer.Range because using System also brings System.Range
 * into scope, which would make the name ambiguous.
 */
namespace ObjectText.Analyzer.Cosmoteer.GalaxyMap
{
	using System;
	using Range = ObjectText.Analyzer.Range;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using ObjectText.Analyzer.Cosmoteer;
	using ObjectText.Analyzer.Cosmoteer.BackGrounds;
	using ObjectText.Analyzer.Cosmoteer.Data;
	using ObjectText.Analyzer.Cosmoteer.Simulation.Cameras;
	using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class MapRules : GroupValidatable
	{
		public static readonly MapRules Instance = new();
		
		/// <summary>
		/// Similar-looking settings are checked differently: NodeFtlPulseInterval takes a plain
		/// float, while CurNodePulseInterval and DestNodePulseInterval take a Time.
		/// NodeSpriteRotSpeed and DestNodeFromRot take an Angle. The three Node range settings are
		/// ranges of floats, and both line settings use CappedLine.
		/// </summary>
		private static readonly ReadOnlyDictionary<String,Validatable> _required = new(new Dictionary<String, Validatable>
		{
			{ "BackgroundStyleID",ID<BackgroundStyleRules>.Instance },
			{ "Camera",CameraRules.Instance },
			{ "TargetNodeFocusSpeed",BasicType.Float },
			{ "NodeSprite",Sprite.Instance },
			{ "NodeUnvisitedSprite",Sprite.Instance },
			{ "NodeSpriteRotSpeed",Angle.Instance },
			{ "NodeNameFontSize",BasicType.Int },
			{ "NodeNameFadeRange",Range.Instance(BasicType.Float) },
			{ "NodeNameWorldOffset",Vector2.Instance },
			{ "NodeNamePixelOffset",Vector2.Instance },
			{ "NodeNameMouseOverLerpTime",Time.Instance },
			{ "NodeClickRadius",BasicType.Float },
			{ "NodeFtlPulseSprite",Sprite.Instance },
			{ "NodeFtlPulseInterval",BasicType.Float },
			{ "NodeFtlPulseScaleRange",Range.Instance(BasicType.Float) },
			{ "NodeFtlPulseAlphaRange",Range.Instance(BasicType.Float) },
			{ "ConnectionLine",CappedLine.Instance },
			{ "ConnectionLinePulseSpeed",BasicType.Float },
			{ "ConnectionClickDistance",BasicType.Float },
			{ "CourseLine",CappedLine.Instance },
			{ "CourseLinePulseSpeed",BasicType.Float },
			{ "CurNodeSprite",Sprite.Instance },
			{ "UnscaledCurNodeWorldSize",Vector2.Instance },
			{ "CurNodePulseInterval",Time.Instance },
			{ "CurNodeBeginScale",BasicType.Float },
			{ "CurNodeEndScale",BasicType.Float },
			{ "CurNodeBeginColor",Color.Instance },
			{ "CurNodeEndColor",Color.Instance },
			{ "DestNodeSprite",Sprite.Instance },
			{ "UnscaledDestNodeWorldSize",Vector2.Instance },
			{ "DestNodePulseInterval",Time.Instance },
			{ "DestNodeBeginScale",BasicType.Float },
			{ "DestNodeEndScale",BasicType.Float },
			{ "DestNodeBeginColor",Color.Instance },
			{ "DestNodeEndColor",Color.Instance },
			{ "DestNodeFromTime",Time.Instance },
			{ "DestNodeFromColor",Color.Instance },
			{ "DestNodeFromScale",BasicType.Float },
			{ "DestNodeFromRot",Angle.Instance },
			{ "FtlShip",Sprite.Instance },
			{ "FtlShipSpeed",BasicType.Float },
			{ "FactionBorderSprite",Sprite.Instance },
			{ "FactionBorderRadius",BasicType.Float },
			{ "FactionBorderImaginaryNodeDistance",BasicType.Float },
			{ "FactionMaxMissingBorderAngle",Angle.Instance },
			{ "FactionBorderPointUnifyTolerance",BasicType.Float },
			{ "FactionCurveSegmentsPerDistance",BasicType.Float }
		});
		
		public override String Name => "Map";
		protected override ReadOnlyDictionary<String,Validatable> RequiredNodes => _required;
	}
}
