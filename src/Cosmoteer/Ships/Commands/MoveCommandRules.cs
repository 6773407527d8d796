/*
 * Rules for the move command. On top of the command base's required set it requires twenty-three
 * more entries: separation and arrival distances, a right-click adjust threshold, circle and path
 * line drawing, a rotation target line, ghost blinking, distance and angle fades, three command
 * widgets and two distance icons. Optional nodes are the base set unchanged.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal sealed class MoveCommandRules : BaseCommandRules
{
    /// <summary>
    /// Every addition goes into the required table and none into the optional one. A name repeated
    /// from BaseRequired would make Add throw at type initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required
        = new(new Dictionary<string, Validatable>(BaseCommandRules.BaseRequired)
        {
            { "SeparationRadiusFactor", BasicType.Float },
            { "SatisfiedDistanceAsRadiusFraction", BasicType.Float },
            { "RightClickAdjustPixelThreshold", BasicType.Float },
            { "Circle", CircleRenderer.Instance },
            { "CircleDuration", Time.Instance },
            { "CircleGrowFactor", BasicType.Float },
            { "PathLine", CappedLine.Instance },
            { "PathLineCamScaleExponent", BasicType.Float },
            { "MinPathLineSize", BasicType.Float },
            { "RotationTargetLine", CappedLine.Instance },
            { "GhostColorFactor", Color.Instance },
            { "GhostBlinkColorFactor", Color.Instance },
            { "BlinkInterval", BasicType.Float },
            { "BlinkCount", BasicType.Int },
            { "FadeMinDistance", BasicType.Float },
            { "FadeMaxDistance", BasicType.Float },
            { "FadeMinAngle", Angle.Instance },
            { "FadeMaxAngle", Angle.Instance },
            { "MoverWidget", CommandWidgetRules.Instance },
            { "RotatorWidget", CommandWidgetRules.Instance },
            { "DeleterWidget", CommandWidgetRules.Instance },
            { "MoveDistIcon", Sprite.Instance },
            { "StrafeDistIcon", Sprite.Instance }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseCommandRules.BaseOptional;
    public override string Name => "MoveCommand";

    public static readonly MoveCommandRules Instance = new();
}
