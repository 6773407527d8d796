/*
 * Declares the pointmatch schema, which extends the PvP tables with goal-point bounds, tick sounds
 * and an optional spawn-invulnerability time. The class is concrete with its own Instance and is
 * also the base of ArenaModeRules.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp.Pointmatch;

class PointmatchModeRules : PvpModeRules
{
    public static readonly PointmatchModeRules Instance = new PointmatchModeRules();

    /// <summary>
    /// Hides PvpModeRules.BaseRequired under the same name, so subclasses that write BaseRequired
    /// get this extended table; the PvP table is reached here through its qualified name.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired =
        new(new Dictionary<string, Validatable>(PvpModeRules.BaseRequired)
        {
            ["MinGoalPoints"] = BasicType.Int,
            ["MaxGoalPoints"] = BasicType.Int,
            ["DefaultGoalPoints"] = BasicType.Int,
            ["PointsTickUpSound"] = ISoundEffect.Instance,
            ["PointsTickDownSound"] = ISoundEffect.Instance,
        });

    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional =
        new(new Dictionary<string, Validatable>(PvpModeRules.BaseOptional)
        {
            ["ShipSpawnInvulnerabilityDuration"] = Time.Instance,
        });

    public override string Name => "PointmatchMode";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
