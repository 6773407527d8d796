/*
 * Declares the ProtectShips objective schema. It has a required TargetsTag search that may match
 * several ships and a plain optional table of tier, listing, display and auto-discover settings.
 * Its nullable table extends BaseOptionalNullable with target counts, area and landmark searches,
 * and a display format key. Its entries are the DontSurrenderTo set plus AutoDiscoverTargetArea,
 * TargetAreaTag and TargetLandmarkTag. ObjectiveSpawner registers its Spawner singleton under
 * ProtectShips.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

//ProtectShipsObjectiveSpawner -> Required/"TargetsTag", Optionals/"AutoDiscoverTargetArea", Optionals/"TierCombineMode", Optionals/"TierOffset", Optionals/"ListTargetsIndividually", Optionals/"DisplayTextDisabled";
//FactionObjectiveSpawner -> Optionals/"TierOffset", Optionals/"DisplayTextDisabled", Optionals/"ListTargetsIndividually", Optionals/"MissionInvalidIfZeroTargets", Optionals/"TierCombineMode";
internal sealed class ProtectShipsObjective
{
    internal sealed class Spawner : ObjectiveSpawner.Leaf
    {
        public override string Name => "ProtectShips";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
        {
            { "TargetsTag", MultiSpawnedObjectSearch.Instance }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        /// <summary>
        /// Keys must be unique within this dictionary; a repeated key in the initializer throws
        /// ArgumentException during static initialization.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
        {
            //FactionObjectiveSpawner nodes
            { "MissionInvalidIfZeroTargets", BasicType.Bool },
            //Character spawner nodes.
            { "AutoDiscoverTargetArea", BasicType.Bool },
            { "TierCombineMode", GameEnums.TierCombine },
            { "TierOffset", BasicType.Int },
            { "ListTargetsIndividually", BasicType.Bool },
            //NamedObjectiveSpawner nodes.
            { "DisplayTextDisabled", BasicType.Bool },
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        /// <summary>
        /// TargetAreaTag and TargetLandmarkTag each match one object through SpawnedObjectSearch,
        /// while TargetsTag may match many. TargetCount, an integer range, and TargetCountFraction,
        /// a float, are both accepted.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            // FactionObjectiveSpawner nodes
            { "TargetCount", Range.Instance(BasicType.Int) },
            { "TargetCountFraction", BasicType.Float },
            //Character spawner nodes.
            { "TargetAreaTag", SpawnedObjectSearch.Instance },
            { "TargetLandmarkTag", SpawnedObjectSearch.Instance },
            //NamedObjectiveSpawner nodes.
            { "OverrideDisplayFormatKey", BasicType.String }
        });

        public static readonly Spawner Instance = new();
    }
}
