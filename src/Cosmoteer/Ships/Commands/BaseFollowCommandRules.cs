/*
 * Extends the shared command node tables for commands that steer toward a target. It adds 26
 * required nodes for path lines, the placement circle, ghost blinking, fading and the mover,
 * rotator and deleter widgets, plus four optional nodes. Attack and follow rules derive from it
 * and build on its hidden BaseRequired and BaseOptional in turn.
 */
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal class BaseFollowCommandRules : BaseCommandRules
{
    /// <summary>
    /// The base table must be named by its class here. Inside this class the bare name means this
    /// very field, which is still null while it is being built. The result holds 13 plus 26
    /// entries.
    /// </summary>
    protected static readonly new ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>(BaseCommandRules.BaseRequired) { { "MatchVelocityFactor", BasicType.Float }, { "AvoidanceLookaheadTime", BasicType.Float }, { "RightClickAdjustPixelThreshold", BasicType.Float }, { "RightClickSetsAngleThreshold", Angle.Instance }, { "Circle", CircleRenderer.Instance }, { "CircleAddedRadius", BasicType.Float }, { "CircleDuration", Time.Instance }, { "CircleShrinkFromFactor", BasicType.Float }, { "MovePathLine", CappedLine.Instance }, { "MovePathLineCamScaleExponent", BasicType.Float }, { "MinMovePathLineSize", BasicType.Float }, { "TargetPathLineCamScaleExponent", BasicType.Float }, { "MinTargetPathLineSize", BasicType.Float }, { "RotationTargetLine", CappedLine.Instance }, { "GhostColorFactor", Color.Instance }, { "GhostBlinkColorFactor", Color.Instance }, { "BlinkInterval", BasicType.Float }, { "BlinkCount", BasicType.Int }, { "FadeMinDistance", BasicType.Float }, { "FadeMaxDistance", BasicType.Float }, { "FadeMinAngle", Angle.Instance }, { "FadeMaxAngle", Angle.Instance }, { "MoverWidget", CommandWidgetRules.Instance }, { "RotatorWidget", CommandWidgetRules.Instance }, { "DeleterWidget", CommandWidgetRules.Instance }, { "DistIcon", Sprite.Instance } });
    /// <summary>
    /// This must be overridden again because the base property is bound to the base field, and
    /// hiding a static field does not redirect that property.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;

    protected static readonly new ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(BaseCommandRules.BaseOptional) { { "MaxFollowRadiusFactor", BasicType.Float }, { "RadiusAngleCircle", CircleRenderer.Instance }, { "RadiusAngleLines", CappedLine.Instance }, { "TargetPathLine", CappedLine.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    public override string Name => "BaseFollowCommand";

    public static readonly new BaseFollowCommandRules Instance = new();

    public BaseFollowCommandRules() { }
}
