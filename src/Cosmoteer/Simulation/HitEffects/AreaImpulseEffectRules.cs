/*
 * Declares which settings an AreaImpulse hit effect accepts: Impulse and Radius are required, and
 * six further settings are optional, each mapped to the validator for its value. RequiredNodes and
 * OptionalNodes return these tables unchanged. Instance is the shared object created when the type
 * initializes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects
{
    internal sealed class AreaImpulseEffectRules : HitEffectRules.Leaf
    {
        public static readonly AreaImpulseEffectRules Instance = new AreaImpulseEffectRules();

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new (
            new Dictionary<string, Validatable>()
            {
                { "Impulse", ModifiableFloat.Instance },
                { "Radius", ModifiableFloat.Instance }
            });


        /// <summary>
        /// The three flags are checked only as BasicType.Bool. Falloff and Delay use the same
        /// validators as the other area effects.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>()
            {
                { "Falloff", ModifiableFloat.Instance },
                { "InvertFalloff", BasicType.Bool },
                { "Delay", ModifiableTime.Instance },
                { "UseEffectDirection", BasicType.Bool },
                { "PushShipCenterOfMassOnly", BasicType.Bool },
                { "Filter", EffectFilter.Instance }
            });

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public override string Name => "AreaImpulse";

        public AreaImpulseEffectRules()
        {

        }
    }
}
