/*
 * Declares an ObjectiveTargetShip group validator that overrides no node tables and has one shared
 * instance.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

internal sealed class ObjectiveTargetShip : GroupValidatable
{
    public override string Name => "ObjectiveTargetShip";

    public static readonly ObjectiveTargetShip Instance = new();
}
