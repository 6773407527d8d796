/*
 * Declares which settings an AreaDamage hit effect accepts: Damage and Radius are required, and
 * eight further settings are optional. Each name maps to the validator for its value.
 * RequiredNodes and OptionalNodes return these fixed tables, and Instance is the shared object
 * created when the type initializes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects
{
    internal sealed class AreaDamageEffectRules : HitEffectRules.Leaf
    {
        public static readonly AreaDamageEffectRules Instance = new AreaDamageEffectRules();

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new (
            new Dictionary<string, Validatable>()
            {
                { "Damage", ModifiableInt.Instance },
                { "Radius", ModifiableFloat.Instance }
            });

        /// <summary>
        /// Both tables are separate from the other effect rules, so Falloff, Delay and Filter are
        /// listed again here rather than inherited. A key repeated inside this initializer would
        /// make Dictionary.Add throw during type initialization.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>()
            {
                { "DamagePerTileHealth", ModifiableFloat.Instance },
                { "DamageType", Data.ID<DamageType>.Instance },
                { "SpawnUnderlying", BasicType.Bool },
                { "RectType", GameEnums.PartRectType },
                { "Falloff", ModifiableFloat.Instance },
                { "Delay", ModifiableTime.Instance },
                { "Filter", EffectFilter.Instance },
                { "CrewKillChance", ModifiableFloat.Instance }
            });

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public override string Name => "AreaDamage";

        public AreaDamageEffectRules()
        {

        }
    }
}
