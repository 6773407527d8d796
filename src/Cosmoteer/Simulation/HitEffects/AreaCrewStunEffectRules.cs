/*
 * Declares which settings an AreaCrewStun hit effect accepts, as two fixed tables that map each
 * setting name to the validator for its value: two required settings and five optional ones. The
 * overridden RequiredNodes and OptionalNodes properties return these tables. A single shared
 * Instance is created when the type initializes, though the public constructor still allows more
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects
{
    internal sealed class AreaCrewStunEffectRules : HitEffectRules.Leaf
    {
        public static readonly AreaCrewStunEffectRules Instance = new AreaCrewStunEffectRules();

        /// <summary>
        /// The collection initializer calls Dictionary.Add for each entry, so a repeated key would
        /// throw while the type initializes. No other code holds the inner dictionary, so the table
        /// cannot change after that.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new (
            new Dictionary<string, Validatable>()
            {
                { "Duration", Range.Instance(ModifiableTime.Instance) },
                { "Radius", ModifiableFloat.Instance }
            });

        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>()
            {
                { "Falloff", ModifiableFloat.Instance },
                { "Delay", ModifiableTime.Instance },
                { "Filter", EffectFilter.Instance },
                { "Cumulative", BasicType.Bool },
                { "HitShipOnly", BasicType.Bool }
            });

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public override string Name => "AreaCrewStun";

        public AreaCrewStunEffectRules()
        {

        }
    }
}
