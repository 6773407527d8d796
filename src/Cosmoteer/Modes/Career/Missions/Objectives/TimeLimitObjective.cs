/*
 * Declares the TimeLimit objective schema as an extension of the AnyOrder spawner. It copies that
 * spawner's required and optional tables, adding a required Time value and an optional
 * StartOnCreation flag. It keeps the inherited alternative pairs unchanged.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

//TimeLimitObjectiveSpawner -> Required/"SubObjective", Required/"TimeLimit", Optionals/"OverdueObjective", Optionals/"StartOnCreation";
internal sealed class TimeLimitObjective
{
    internal sealed class Spawner : AnyOrderObjective.Spawner
    {
        public override string Name => "TimeLimit";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required.Value;
        /// <summary>
        /// BaseRequired.Value is read inside the factory, so the inherited table is copied only on
        /// the first use of RequiredNodes. A TimeLimit key already present there would make Add
        /// throw at that point.
        /// </summary>
        private static readonly Lazy<ReadOnlyDictionary<string, Validatable>> _required = new(() => new(new Dictionary<string, Validatable>(BaseRequired.Value)
        {
            { "TimeLimit", Time.Instance }
        }));

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
        {
            { "StartOnCreation", BasicType.Bool }
        });

        protected override (string[], Validatable[])[] OptionalAlternativePairs => base.OptionalAlternativePairs;

        public static readonly Spawner Instance = new();
    }
}
