/*
 * Registers Implicit as an AnyOrder spawner variant that only changes the name and inherits every
 * node rule.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

sealed class ImplicitObjective
{
    internal sealed class Spawner : AnyOrderObjective.Spawner
    {
        public override string Name => "Implicit";

        public static readonly Spawner Instance = new();
    }
}
