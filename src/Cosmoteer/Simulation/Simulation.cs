/*
 * Declares group validators for three simulation settings blocks: effect filters, game speeds and
 * network rules. Each type lists its allowed keys in static read-only tables and hands each key to
 * a child validator such as a basic type, a key string, an ID set or a sound. The base group
 * classes read these tables through the overridden RequiredNodes, OptionalNodes and
 * OptionalNullableNodes properties. Each type exposes one shared Instance that other validators
 * use.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation;

/// <summary>
/// Every key in an effect filter is optional, and the keys are split between two tables that the
/// NullableGroupValidatable base reads through separate properties.
/// </summary>
sealed class EffectFilter : NullableGroupValidatable
{
    /// <summary>
    /// Plain boolean switches that choose which kinds of object the effect can touch.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        { "Ships", BasicType.Bool },
        { "OperationalHealth", BasicType.Bool },
        { "StructuralHealth", BasicType.Bool },
        { "Shields", BasicType.Bool },
        { "Bullets", BasicType.Bool },
        { "Crew", BasicType.Bool },
        { "Nuggets", BasicType.Bool },
        { "IgnoreInvulnerability", BasicType.Bool },
    });
    /// <summary>
    /// Part categories are checked as sets of PartCategory IDs, bullet categories as sets of
    /// BulletTargetableRules IDs, and statuses as arrays of StatusValueFilter. The remaining keys
    /// are the self, friendly, enemy, neutral, junk and deconstruction switches.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>()
    {
        { "OnlyPartCategories", BasicType.HashSet(Data.ID<PartCategory>.Instance) },
        { "ExcludePartCategories", BasicType.HashSet(Data.ID<PartCategory>.Instance) },
        { "OnlyBulletCategories", BasicType.HashSet(Data.ID<Bullets.Targeting.BulletTargetableRules>.Instance) },
        { "ExcludeBulletCategories", BasicType.HashSet(Data.ID<Bullets.Targeting.BulletTargetableRules>.Instance) },
        { "OnlyStatuses", BasicType.Array(Ships.Statuses.StatusValueFilter.Instance) },
        { "ExcludeStatuses", BasicType.Array(Ships.Statuses.StatusValueFilter.Instance) },
        { "Self", BasicType.Bool },
        { "TargetedSelf", BasicType.Bool },
        { "Friendlies", BasicType.Bool },
        { "TargetedFriendlies", BasicType.Bool },
        { "Enemies", BasicType.Bool },
        { "TargetedEnemies", BasicType.Bool },
        { "Neutrals", BasicType.Bool },
        { "TargetedNeutrals", BasicType.Bool },
        { "Junk", BasicType.Bool },
        { "TargetedJunk", BasicType.Bool },
        { "Deconstruction", BasicType.Bool },
    });

    public override string Name => "EffectFilter";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    public static readonly EffectFilter Instance = new();
}

/// <summary>
/// A game speed needs all five keys, because none of them is optional.
/// </summary>
sealed class GameSpeed : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _requiredNodes = new(new Dictionary<string, Validatable>()
    {
        { "Speed", BasicType.Float },
        { "NameKey", KeyString.Instance },
        { "LongNameKey", KeyString.Instance },
        { "DecreaseToSound", ISoundEffect.Instance },
        { "IncreaseToSound", ISoundEffect.Instance },
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _requiredNodes;

    public override string Name => "GameSpeed";

    public static readonly GameSpeed Instance = new();
}

/// <summary>
/// All four keys are required. The tick delays must be ints, and the rate and latency factor must
/// be floats.
/// </summary>
sealed class NetworkRules : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        { "InputTicksPerSecond", BasicType.Float },
        { "MinInputTickDelay", BasicType.Int },
        { "MaxInputTickDelay", BasicType.Int },
        { "InputTickDelayLatencyFactor", BasicType.Float },
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// The reported name is "Network", not the class name.
    /// </summary>
    public override string Name => "Network";

    public static readonly NetworkRules Instance = new();
}
