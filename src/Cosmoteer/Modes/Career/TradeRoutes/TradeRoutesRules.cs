/*
 * Validates career trade route settings, the trade ships that may spawn, and the resources those
 * ships carry. TradeRoutesRules nests StationResourceRules through StationResourceTradeDeltas, and
 * TradeShipRules nests TradeShipResourceRules through ResourcesCarried. Validation therefore
 * descends from each group into those element schemas.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Ships.AI;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.TradeRoutes;

sealed class TradeRoutesRules : GroupValidatable
{
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// MaxTradeShipsPerEndpoint is checked as a float, while MaxSimultaneousTradeShipsPerStation is
    /// an integer. TradeShipSpawnInterval is a Range whose ends are Time values.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "MaxTradeShipsPerEndpoint", BasicType.Float },
            { "MaxSimultaneousTradeShipsPerStation", BasicType.Int },
            { "TradeShipSpawnInterval", Range.Instance(Time.Instance) },
            { "DestinationReachedDistance", BasicType.Float},
            { "DestinationReachedSpeed", BasicType.Float},
            { "FtlRemoveDelay", Time.Instance },
            { "MinTradeShipSpawnDistFromEndpoints", BasicType.Float},
            { "StationResourceTradeDeltas", BasicType.Array(StationResourceRules.Instance) },
        });

    public static readonly TradeRoutesRules Instance = new TradeRoutesRules();

    public override string Name => "TradeRoutes";
}

sealed class TradeShipResourceRules : GroupValidatable
{
    public override string Name => "TradeShipResource";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public static readonly TradeShipResourceRules Instance = new TradeShipResourceRules();

    /// <summary>
    /// The name Resources.ResourceRules resolves against the enclosing Cosmoteer namespace, because
    /// this file has no using for that namespace. RandomQuantity is a float range.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "ResourceType", ID<Resources.ResourceRules>.Instance },
            { "RandomWeight", BasicType.Float },
            { "RandomQuantity", Range.Instance(BasicType.Float) },
        });
}

sealed class TradeShipRules : GroupValidatable
{
    /// <summary>
    /// The ship, faction and AI are referenced by ID into their own schemas. TierRange is an
    /// integer Range, and the delay and trade-time keys use the Time validator instead of plain
    /// numbers.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "ShipID", ID<BuiltinShipRules>.Instance },
            { "Faction", ID<Factions.FactionRules>.Instance },
            { "TierRange", Range.Instance(BasicType.Int) },
            { "AI", ID<ShipAIRules>.Instance },
            { "RandomWeight", BasicType.Float },
            { "MultiThreadedSpawnDelay", Time.Instance },
            { "StasisSpeed", BasicType.Float },
            { "StasisTradeTime", Time.Instance },
            { "AvoidableDoodadBuffer", BasicType.Float },

            { "EmptyTileChance", BasicType.Float },
            { "ResourcesCarried", BasicType.Array(TradeShipResourceRules.Instance) },
            { "TransferableCrew", BasicType.Float },
        });

    /// <summary>
    /// AvoidableDoodadTags is the only optional key: a set of SimObjectSpawner IDs. The matching
    /// AvoidableDoodadBuffer float is required.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "AvoidableDoodadTags", BasicType.HashSet(ID<SimObjectSpawner>.Instance) },
        });

    public static readonly TradeShipRules Instance = new TradeShipRules();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "TradeShip";
}
