/*
 * Declares the Sequential objective schema, whose required SubObjectives array is validated
 * element by element by the full ObjectiveSpawner dispatcher. Sub-objectives may therefore be of
 * any registered type, including Sequential itself. It also accepts tier and display format
 * settings and uses BaseOptionalNullable unchanged as its nullable table.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

// SequentialObjectiveSpawner -> Required/"SubObjectives", Optionals/"TierCombineMode", Optionals/"TierOffset";
internal sealed class SequentialObjective
{
    internal sealed class Spawner : ObjectiveSpawner.Leaf
    {
        public override string Name => "Sequential";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required.Value;
        /// <summary>
        /// Lazy delays reading ObjectiveSpawner.Instance until RequiredNodes is first used. An
        /// eager table could be built while ObjectiveSpawner's _types is still being filled, and it
        /// would then store null.
        /// </summary>
        private static readonly Lazy<ReadOnlyDictionary<string, Validatable>> _required = new(() => new(new Dictionary<string, Validatable>()
        {
            { "SubObjectives", BasicType.Array(ObjectiveSpawner.Instance) }
        }));

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
        {
            { "TierCombineMode", GameEnums.TierCombine },
            { "TierOffset", BasicType.Int },
            { "OverrideDisplayFormatKey", BasicType.String }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;

        public static readonly Spawner Instance = new();
    }

}
