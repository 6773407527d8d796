/*
 * Declares an ObjectiveTargetDoodad group validator that overrides no node tables and has one
 * shared instance.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

internal sealed class ObjectiveTargetDoodad : GroupValidatable
{
    public override string Name => "ObjectiveTargetDoodad";

    public static readonly ObjectiveTargetDoodad Instance = new();
}
