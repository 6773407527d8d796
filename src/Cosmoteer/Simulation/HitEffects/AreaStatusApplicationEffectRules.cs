/*
 * Declares which settings an AreaStatusApplication effect accepts: Radius is required, and the
 * optional set extends the shared status settings with falloff, overlap, part-area and
 * hit-ship-only flags. RequiredNodes and OptionalNodes return these tables. Instance is created
 * before those tables are assigned.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects
{
    internal sealed class AreaStatusApplicationEffectRules : BaseStatusApplicationEffectRules
    {
        public static readonly AreaStatusApplicationEffectRules Instance = new AreaStatusApplicationEffectRules();

        /// <summary>
        /// RequiredNodes is overridden here because the base status class leaves it to
        /// HitEffectRules.Leaf.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new (
            new Dictionary<string, Validatable>()
            {
                { "Radius", ModifiableFloat.Instance }
            });

        /// <summary>
        /// The seven inherited keys plus these seven give 14 optional settings. Repeating any
        /// inherited name would throw during type initialization.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>(BaseStatusApplicationEffectRules.BaseOptional)
            {
                { "ExclusionRadius", ModifiableFloat.Instance },
                { "ChanceFalloff", ModifiableFloat.Instance },
                { "ValueFalloff", ModifiableFloat.Instance },
                { "DurationFalloff", ModifiableFloat.Instance },
                { "AllowOverlappingApplications", BasicType.Bool },
                { "DivideValueByPartArea", BasicType.Bool },
                { "AffectHitShipOnly", BasicType.Bool }
            });

        public override string Name => "AreaStatusApplication";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public AreaStatusApplicationEffectRules()
        {

        }
    }
}
