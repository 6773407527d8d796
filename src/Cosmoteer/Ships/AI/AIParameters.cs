/*
 * Rules for an AI parameters block: eight settings, each paired with the validator for its value,
 * all of them optional, and no RequiredNodes override.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.AI;

internal sealed class AIParameters : GroupValidatable
{
    /// <summary>
    /// Built with the default comparer, so these keys compare case-sensitively, unlike the type
    /// tables built with OrdinalIgnoreCase.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>
        {
            { "PatrolRadius", BasicType.Float },
            { "MinPatrolRadius", BasicType.Float },
            { "PatrolOrigin", Vector2.Instance },
            { "TargetAcquireRangeFromOrigin", BasicType.Float },
            { "TargetUnacquireRangeFromOrigin", BasicType.Float },
            { "StasisSpeed", BasicType.Float },
            { "ChanceToConsiderSurrenderingToPlayer", BasicType.Float },
            { "FleetLeader", ObjectID.Instance }
        });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "AIParameters";

    public static readonly AIParameters Instance = new();
}
