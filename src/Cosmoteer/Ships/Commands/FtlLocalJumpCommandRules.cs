/*
 * Rules for the FTL local jump command, built on the plain command base rather than the
 * follow-command base. Alongside the readiness icon, colour and course line settings that the gate
 * jump also uses, it requires three delay timings and a destination distance. Optional nodes are
 * the base set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal sealed class FtlLocalJumpCommandRules : BaseCommandRules
{
    /// <summary>
    /// Copies BaseCommandRules.BaseRequired before adding ten entries, so a repeated name throws
    /// while the type initializes.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required
        = new(new Dictionary<string, Validatable>(BaseCommandRules.BaseRequired)
        {
            { "FtlReadinessIcon", Sprite.Instance },
            { "PreJumpDelay", Time.Instance },
            { "ShipRemoveDelay", Time.Instance },
            { "ShipTransitDelay", Time.Instance },
            { "DestinationDistance", BasicType.Float },
            { "CommandColor", Color.Instance },
            { "CourseLine", CappedLine.Instance },
            { "CourseLinePulseInterval", BasicType.Float },
            { "CourseLinePulseColorFactor", Color.Instance },
            { "CourseLineUOffsetSpeed", BasicType.Float }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseCommandRules.BaseOptional;
    public override string Name => "FtlLocalJumpCommand";

    public static readonly FtlLocalJumpCommandRules Instance = new();
}
