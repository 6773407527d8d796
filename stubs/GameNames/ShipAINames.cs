// Stands in for the game's own ship AI classes: only the member names that the AI rules validators take through nameof.
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI
{
	public interface IShipAIBehavior
	{
		object UpdateInterval { get; }
		object NameKey { get; }
		object IsAvailableInCreativeMode { get; }
		object IsCreativeModeDefault { get; }
		object IsAvailableInMultiplayer { get; }
		object IsMultiplayerDefault { get; }
		object StrategyModules { get; }
		object TacticsModules { get; }
		object TargetingModules { get; }
		object CommsModules { get; }
		object StasisModules { get; }
	}
}

namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StrategyModules
{
	public class AIAggroEnemiesModule
	{
		public object? TargetFirepowerCacheTime, TargetSwitchThresholdFactor, TargetDistanceFactorExponent, AlreadyTargetedByAllyFactor, AcquireAggroWithinRadar,
			ReleaseAggroWithinRadar, RotateOnly, GotoLastKnownTargetLocation, AvoidableDoodadTags, AvoidableDoodadBuffer;
	}

	public class AISelfRepairModule
	{
		public object? RepairChecksPerTick, RepairDamaged, RebuildDestroyed, AllowPartialRepair, AllowPartialRebuild, AvoidableDoodadTags, AvoidableDoodadBuffer;
	}

	public class AIFleeFromEnemiesModule { public object? FleeDistance, FleeStartRange, FleeStopRange, FtlAfter, RecallCrew; }

	public class AIAreaPatrolModule { public object? DefaultPatrolRadius, AvoidableDoodadTags, AvoidableDoodadBuffer; }

	public class AIWantedSearchModule { public object? AvoidableDoodadTags, AvoidableDoodadBuffer; }

	public class AIExitSectorModule { public object? IsActivated; }

	public class AIHoldPositionModule { public object? HoldRotation; }
}

namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.TacticsModules
{
	public class AIDefaultAttackRadiusAndRotationModule { public object? AttackRotationSwitchThresholdFactor, AttackRotationsToCheck, RotateOnly, UseSavedAboveHealth; }

	public class AIRandomAttackAngleModule { public object? AttackAngleChangeDelta, AttackAngleChangeInterval, CoordinateFlanking; }
}

namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.TargetingModules
{
	public class AIValueTargeterModule { public object? TargetChecksPerUpdate, TargetSwitchThresholdFactor, TargetValueFactorPerPenetrationDist; }
}

namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.StasisModules
{
	public class AIStasisAreaPatrolModule { public object? DefaultStasisSpeed, DefaultPatrolRadius, AvoidableDoodadTags, AvoidableDoodadBuffer; }

	public class AIStasisExitSectorModule { public object? IsActivated, DefaultStasisSpeed, AvoidableDoodadTags, AvoidableDoodadBuffer; }

	public class AIStasisFollowFleetLeaderModule { public object? DefaultStasisSpeed, AvoidableDoodadTags, AvoidableDoodadBuffer; }

	public class AIStasisWantedSearchModule { public object? DefaultStasisSpeed, AvoidableDoodadTags, AvoidableDoodadBuffer; }
}
