/*
 * Defines validation schemas for two kinds of career title entry, one keyed by a Fame threshold
 * and one by a Reputation threshold. Each is a singleton whose static tables map a key name to the
 * validator for that key's value. The base GroupValidatable reads those tables through
 * RequiredNodes and OptionalNodes, and Name labels the schema.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career;

sealed class FameTitleRules : GroupValidatable
{
    /// <summary>
    /// Keys go in through Dictionary.Add in the initializer, so a repeated key would throw during
    /// type initialization. The ReadOnlyDictionary wraps the only reference to the inner
    /// dictionary, so the table stays fixed afterwards.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "Fame", BasicType.Int },
            { "NameKey", KeyString.Instance },
            { "WantedPoliceTier", BasicType.Int },
            { "FameLevelMultiplier", BasicType.Float },
        });

    /// <summary>
    /// IsVictory is the only optional key for a fame title, and it is a boolean.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "IsVictory", BasicType.Bool },
        });

    public static readonly FameTitleRules Instance = new FameTitleRules();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "FameTitle";
}

sealed class ReputationTitleRules : GroupValidatable
{
    /// <summary>
    /// A reputation title needs an integer threshold plus two KeyString keys, one for the name and
    /// one for the tip.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "Reputation", BasicType.Int },
            { "NameKey", KeyString.Instance },
            { "TipKey", KeyString.Instance },
        });

    /// <summary>
    /// Every optional modifier here is a float except WantedPoliceCount, which is checked as an
    /// integer.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "MissionMoneyRewardFactor", BasicType.Float },
            { "ResourceBuyCostFactor", BasicType.Float },
            { "ResourceSellCostFactor", BasicType.Float },
            { "CrewBuyCostFactor", BasicType.Float },
            { "TechBuyCostFactor", BasicType.Float },

            { "WantedDurationFactor", BasicType.Float },
            { "WantedSearchRadiusFactor", BasicType.Float },
            { "WantedPoliceCount", BasicType.Int },
            { "WantedPayoffMultiple", BasicType.Float },
        });

    public static readonly ReputationTitleRules Instance = new ReputationTitleRules();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "ReputationTitle";
}
