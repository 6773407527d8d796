
/*
 * Declares the rule sets for five AI comms module kinds. Each is a subclass of
 * AICommsModuleRules.Leaf with a static Instance and a Name giving its kind. CrewProvider,
 * Dialogue and Trade list required nodes, and CrewProvider and Trade also list optional ones.
 * MissionProvider and TechProvider override only Name and declare no node tables of their own.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.AI.CommsModules;

internal sealed class AICrewProviderModuleRules : AICommsModuleRules.Leaf
{
    public static readonly AICrewProviderModuleRules Instance = new();

    public override string Name => "CrewProvider";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// CrewHireCostPerCrewRatio is an array whose elements are tuples of a float followed by an
    /// int, not a single ratio value.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "CrewForHireFraction", BasicType.Float },
        { "CrewHireCostPerCrewRatio", BasicType.Array(BasicType.Tuple(BasicType.Float, BasicType.Int)) },
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
    {
        { "CrewHireCostRoundToMultiple", BasicType.Int },
    });
}

internal sealed class AIDialogueModuleRules : AICommsModuleRules.Leaf
{
    public static readonly AIDialogueModuleRules Instance = new();

    public override string Name => "Dialogue";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// All seven nodes are required. ValueRatioDifferenceRangeToSurrender is the one float range;
    /// the others are single floats.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "DefaultChanceToConsiderSurrenderingToPlayer", BasicType.Float },
        { "ChanceToConsiderAcceptingSurrenderFromPlayer", BasicType.Float },
        { "ChanceToConsiderOfferingSurrender", BasicType.Float },
        { "ChanceToConsiderDemandingSurrender", BasicType.Float },
        { "ValueRatioDifferenceRangeToSurrender", Range.Instance(BasicType.Float) },
        { "PlayerSurrenderPayoutMultiple", BasicType.Float },
        { "AISurrenderPayoutMultiple", BasicType.Float },
    });
}

/// <summary>
/// Overrides only Name, so it adds no nodes beyond what Leaf supplies.
/// </summary>
internal sealed class AIMissionProviderModuleRules : AICommsModuleRules.Leaf
{
    public static readonly AIMissionProviderModuleRules Instance = new();

    public override string Name => "MissionProvider";
}

internal sealed class AITechProviderModuleRules : AICommsModuleRules.Leaf
{
    public static readonly AITechProviderModuleRules Instance = new();

    public override string Name => "TechProvider";
}

internal sealed class AITradeModuleRules : AICommsModuleRules.Leaf
{
    public static readonly AITradeModuleRules Instance = new();

    public override string Name => "Trade";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// The two trade permissions are required bools, while HelpWithConstruction and AllowO2Refill
    /// may be left out.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "AllowHumanTrade", BasicType.Bool },
        { "AllowNpcTrade", BasicType.Bool },
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
    {
        { "HelpWithConstruction", BasicType.Bool },
        { "AllowO2Refill", BasicType.Bool },
    });
}
