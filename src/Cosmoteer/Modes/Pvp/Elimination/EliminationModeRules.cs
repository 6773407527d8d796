/*
 * Declares the validation schemas for the elimination PvP mode. The mode extends the shared PvP
 * required table with an icon, full- and zero-health colours and a list of victory conditions,
 * each validated as its own group. Both classes are singletons with static read-only tables.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp.Elimination;

sealed class EliminationModeRules : PvpModeRules
{
    public static readonly EliminationModeRules Instance = new();

    /// <summary>
    /// Copied from BaseRequired so that the shared table stays untouched; the four keys are added
    /// through the indexer, so a clashing key would replace the shared entry.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>(BaseRequired)
        {
            ["Icon"] = Sprite.Instance,
            ["VictoryConditions"] = BasicType.Array(VictoryCondition.Instance),
            ["FullHealthColor"] = Color.Instance,
            ["ZeroHealthColor"] = Color.Instance,
        });

    public override string Name => "EliminationMode";
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}

sealed class VictoryCondition : GroupValidatable
{
    public static readonly VictoryCondition Instance = new VictoryCondition();

    /// <summary>
    /// Same shape as Teams and TimeLimit: a value, a format-key string and an optional IsDefault
    /// flag.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        ["DestructionGoal"] = BasicType.Float,
        ["NameFmtKey"] = BasicType.String,
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        ["IsDefault"] = BasicType.Bool
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "VictoryCondition";
}
