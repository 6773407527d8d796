/*
 * Declares which settings an AreaShieldStatusApplication effect accepts: Radius is required, and
 * the optional set starts from the seven shared status settings and adds ten more for falloff and
 * shield-area scaling. RequiredNodes and OptionalNodes return these tables, and Instance is the
 * shared object.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects
{
    internal sealed class AreaShieldStatusApplicationEffectRules : BaseStatusApplicationEffectRules
    {
        /// <summary>
        /// Static initializers run in textual order, so Instance is constructed before _required
        /// and _optional are assigned. The constructor chain must therefore not read RequiredNodes
        /// or OptionalNodes.
        /// </summary>
        public static readonly AreaShieldStatusApplicationEffectRules Instance = new AreaShieldStatusApplicationEffectRules();

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new (
            new Dictionary<string, Validatable>()
            {
                { "Radius", ModifiableFloat.Instance }
            });

        /// <summary>
        /// Copies BaseStatusApplicationEffectRules.BaseOptional, which has 7 keys, then adds 10
        /// keys, giving 17. Adding a key that already exists in the copy, such as Filter, would
        /// make Dictionary.Add throw while the type initializes.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>(BaseStatusApplicationEffectRules.BaseOptional)
            {
                { "ExclusionRadius", ModifiableFloat.Instance },
                { "ChanceFalloff", ModifiableFloat.Instance },
                { "ValueFalloff", ModifiableFloat.Instance },
                { "ApplyFalloffToMaxStatusValue", BasicType.Bool },
                { "DurationFalloff", ModifiableFloat.Instance },
                { "ScaleChanceByShieldArea", BasicType.Bool },
                { "ScaleValueByShieldArea", BasicType.Bool },
                { "ScaleMaxValueByShieldArea", BasicType.Bool },
                { "ScaleDurationByShieldArea", BasicType.Bool },
                { "UseMaxValuesForHitShield", BasicType.Bool },
            });

        public override string Name => "AreaShieldStatusApplication";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public AreaShieldStatusApplicationEffectRules()
        {

        }
    }
}
