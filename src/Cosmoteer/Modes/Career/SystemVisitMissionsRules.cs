/*
 * Validates system visit mission settings: a metatype ID, a dictionary from an integer tier to an
 * integer fame value, and an array whose elements are each checked by RewardSpawner.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Rewards;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career;

sealed class SystemVisitMissionsRules : GroupValidatable
{
    /// <summary>
    /// The Tier and Fame strings are passed to BasicType.Dictionary together with the integer key
    /// and value validators.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "Metatype", ID<MissionMetatype>.Instance },
            { "FamePrereqPerLowTier", BasicType.Dictionary(BasicType.Int, BasicType.Int, "Tier", "Fame") },
            { "Rewards", BasicType.Array(RewardSpawner.Instance) },
        });

    public static readonly SystemVisitMissionsRules Instance = new SystemVisitMissionsRules();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "SystemVisitMissions";
}
