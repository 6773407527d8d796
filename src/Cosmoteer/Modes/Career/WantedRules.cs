/*
 * Validates the career wanted settings: search and aggro radii, an expiry time, police ships
 * chosen by builtin ship tags, a float spawn-distance range with doodad tags and a buffer, the
 * police AI, a spawn delay, and an alert sound checked by ISoundEffect. All ten keys sit in the
 * required table, and no optional table is declared.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
using ObjectText.Analyzer.Cosmoteer.Ships.AI;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career;

sealed class WantedRules : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "SearchRadius", BasicType.Float },
            { "AggroRadius", BasicType.Float },
            { "SearchingExpireTime", Time.Instance },
            { "PoliceShipTags", BasicType.Array(ID<BuiltinShipTag>.Instance) },
            { "PoliceSpawnDistance", Range.Instance(BasicType.Float) },
            { "PoliceSpawnAvoidableDoodadTags", BasicType.HashSet(ID<SimObjectSpawner>.Instance) },

            { "PoliceSpawnAvoidableDoodadBuffer", BasicType.Float },
            { "PoliceAIType", ID<ShipAIRules>.Instance },
            { "MultiThreadedPoliceSpawnDelay", Time.Instance },
            { "WantedAlertSound", ISoundEffect.Instance },
        });

    public static readonly WantedRules Instance = new WantedRules();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "Wanted";
}
