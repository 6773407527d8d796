/*
 * Rules for the salvage command: the follow-command base's required set plus a distance factor, a
 * queue distance fraction and a command colour. Optional nodes come from that base.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal sealed class SalvageCommandRules : BaseFollowCommandRules
{
    /// <summary>
    /// Unlike the FTL gate command, no icon or course line settings are required here.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required
        = new(new Dictionary<string, Validatable>(BaseFollowCommandRules.BaseRequired)
        {
            { "DistRadiusFactor", BasicType.Float },
            { "QueueSalvageDistanceAsRadiusFraction", BasicType.Float },
            { "CommandColor", Color.Instance }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseFollowCommandRules.BaseOptional;
    public override string Name => "SalvageCommand";

    public static readonly SalvageCommandRules Instance = new();
}
