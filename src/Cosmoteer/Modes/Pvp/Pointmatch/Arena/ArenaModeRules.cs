/*
 * Declares the validation schema for the arena mode, a pointmatch mode that adds respawn timing
 * and placement, non-respawn penalties, junk damage and a defeat sound. Because the class derives
 * from PointmatchModeRules, BaseRequired and BaseOptional resolve here to the pointmatch tables,
 * which already contain the PvP entries.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp.Pointmatch.Arena;

sealed class ArenaModeRules : PointmatchModeRules
{
    public static readonly ArenaModeRules Instance = new ArenaModeRules();

    /// <summary>
    /// Seeded from the pointmatch table, so arena inherits the goal-point and tick-sound keys as
    /// well as the PvP ones.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>(BaseRequired)
        {
            ["Icon"] = Sprite.Instance,
            ["ValuePerPoint"] = BasicType.Float,
            ["RollingDamageTime"] = Time.Instance,
            ["RespawnDelay"] = Time.Instance,
            ["ManualRespawnCooldown"] = Time.Instance,
            ["NotRespawningPenaltyFractionPerSecond"] = BasicType.Float,
            ["NotRespawningPenaltyDelay"] = BasicType.Float,
            ["RespawnSelfDestructDuration"] = Time.Instance,
            ["MinRespawnDistanceFromCenter"] = BasicType.Float,
            ["MinRespawnDistanceFromOthers"] = BasicType.Float,
            ["RespawnCheckAngleIncrement"] = Angle.Instance,
            ["RespawnCheckDistanceIncrement"] = BasicType.Float,
            ["JunkDamageFractionPerTick"] = BasicType.Float,
            ["JunkDamageChancePerTick"] = BasicType.Float,
            ["EnemyDefeatedSound"] = ISoundEffect.Instance,
        });

    public override string Name => "ArenaMode";
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    /// <summary>
    /// Returns the pointmatch optional table, which includes ShipSpawnInvulnerabilityDuration.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
