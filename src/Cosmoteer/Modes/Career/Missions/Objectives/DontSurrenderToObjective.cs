/*
 * Declares the DontSurrenderTo objective schema. It has one required TargetsTag search that may
 * match several objects, a plain optional table of tier and display settings, and a nullable table
 * that extends BaseOptionalNullable with a target count, a count fraction and a display format
 * key. ProtectShipsObjective accepts this same node set plus area, landmark and auto-discover
 * nodes.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

//DontSurrenderToObjectiveSpawner : FactionObjectiveSpawner -> Required/"TargetsTag", Optionals/"TierOffset", Optionals/"DisplayTextDisabled", Optionals/"ListTargetsIndividually", Optionals/"MissionInvalidIfZeroTargets", Optionals/"TierCombineMode";
internal sealed class DontSurrenderToObjective
{
    internal sealed class Spawner : ObjectiveSpawner.Leaf
    {
        public override string Name => "DontSurrenderTo";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
        {
            { "TargetsTag", MultiSpawnedObjectSearch.Instance }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
        {
            //FactionObjectiveSpawner nodes
            { "TierOffset", BasicType.Int },
            { "DisplayTextDisabled", BasicType.Bool },
            { "ListTargetsIndividually", BasicType.Bool },
            { "MissionInvalidIfZeroTargets", BasicType.Bool },
            { "TierCombineMode", GameEnums.TierCombine }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        /// <summary>
        /// Only this nullable table copies BaseOptionalNullable. The plain optional table above
        /// starts empty, so the shared Rewards entry belongs here.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            // FactionObjectiveSpawner nodes
            { "TargetCount", Range.Instance(BasicType.Int) },
            { "TargetCountFraction", BasicType.Float },
            { "OverrideDisplayFormatKey", BasicType.String }
        });

        public static readonly Spawner Instance = new();
    }
}
