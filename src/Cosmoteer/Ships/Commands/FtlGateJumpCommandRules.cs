/*
 * Rules for the FTL gate jump command. The follow-command base's required set is copied and
 * extended with a readiness icon, distance and separation factors, a command colour and course
 * line drawing settings. Optional nodes come straight from that base.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal sealed class FtlGateJumpCommandRules : BaseFollowCommandRules
{
    /// <summary>
    /// A name already present in BaseFollowCommandRules.BaseRequired would make Add throw during
    /// type initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required
        = new(new Dictionary<string, Validatable>(BaseFollowCommandRules.BaseRequired)
        {
            { "FtlReadinessIcon", Sprite.Instance },
            { "DefaultDistRadiusFactor", BasicType.Float },
            { "DestinationSeparationRadiusFactor", BasicType.Float },
            { "CommandColor", Color.Instance },
            { "CourseLine", CappedLine.Instance },
            { "CourseLinePulseInterval", BasicType.Float },
            { "CourseLinePulseColorFactor", Color.Instance },
            { "CourseLineUOffsetSpeed", BasicType.Float }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseFollowCommandRules.BaseOptional;
    public override string Name => "FtlGateJumpCommand";

    public static readonly FtlGateJumpCommandRules Instance = new();
}
