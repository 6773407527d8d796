// Stands in for the game's own part logic classes: only their field-name constants that the rules validators use.
namespace ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic
{
	public static class PartMultiValue
	{
		public static class Rules
		{
			public const string Mode_ = "Mode", Values_ = "Values", ViaBuffs_ = "ViaBuffs", Abs_ = "Abs", Negate_ = "Negate", Invert_ = "Invert", OneOver_ = "OneOver";
			public const string OutgoingBuffProviders_ = "OutgoingBuffProviders";
		}
	}

	public static class DistanceThreshold
	{
		public static class Rules
		{
			public const string ThresholdDistance_ = "ThresholdDistance", GetDistanceFrom_ = "GetDistanceFrom", UseCommandDistance_ = "UseCommandDistance", InvertToggle_ = "InvertToggle";
			public const string ValueFalloffFromThreshold_ = "ValueFalloffFromThreshold", ValueFalloffFromThresholdExponent_ = "ValueFalloffFromThresholdExponent", InvertValue_ = "InvertValue";
		}
	}

	public static class PartChainableProxy
	{
		public static class Rules { public const string Proxy_ = "Proxy", MatchLocation_ = "MatchLocation", MatchRotation_ = "MatchRotation"; }
	}

	public static class DoorPresenceToggle
	{
		public static class Rules { public const string AdjacentCell_ = "AdjacentCell"; }
	}

	public static class ComponentPresenceToggle
	{
		public static class Rules { public const string Proxy_ = "Proxy"; }
	}

	public static class ComponentToggleReference { public const string ID_ = "ID", ToggleID_ = "ToggleID"; }

	public static class ComponentTriggerReference { public const string ID_ = "ID", TriggerID_ = "TriggerID"; }

	public static class ComponentValueReference { public const string ID_ = "ID", ValueID_ = "ValueID"; }

	public static class FanArcController
	{
		public static class Rules
		{
			public const string GetTargetFrom_ = "GetTargetFrom", FanComponents_ = "FanComponents", MinArc_ = "MinArc", MaxArc_ = "MaxArc", DefaultArc_ = "DefaultArc", ArcSizeFactor_ = "ArcSizeFactor";
		}
	}

	public static class PartDamageTrigger
	{
		public static class Rules { public const string MinDamage_ = "MinDamage", MaxDamage_ = "MaxDamage"; }
	}

	public static class PartBurstTrigger
	{
		public static class Rules { public const string Trigger_ = "Trigger", BurstCount_ = "BurstCount", BurstDelay_ = "BurstDelay"; }
	}

	public static class BaseTileScoreValue
	{
		public static class Rules
		{
			public const string PartRectType_ = "PartRectType", PartIDTileScores_ = "PartIDTileScores", PartCategoryTileScores_ = "PartCategoryTileScores", EmptyTileScore_ = "EmptyTileScore";
		}
	}
}

namespace ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.JunkCore
{
	public static class JunkToggle
	{
		public static class Rules { public const string OnWhenJunk_ = "OnWhenJunk"; }
	}
}

namespace ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.DebugMode
{
	public static class PartDebugMode
	{
		public static class Rules { public const string DefaultMode_ = "DefaultMode"; }
	}
}
