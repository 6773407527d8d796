/*
 * Declares which settings an AreaResourceDrain hit effect accepts: a resource ID and a Radius are
 * required, and six settings are optional. RequiredNodes and OptionalNodes return these fixed
 * tables, and Instance is the shared object created at type initialization.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Resources;

using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects
{
    internal sealed class AreaResourceDrainEffectRules : HitEffectRules.Leaf
    {
        public static readonly AreaResourceDrainEffectRules Instance = new AreaResourceDrainEffectRules();

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new (
            new Dictionary<string, Validatable>()
            {
                { "ResourceType", ID<ResourceRules>.Instance },
                { "Radius", ModifiableFloat.Instance }
            });

        /// <summary>
        /// AmountPerPart and FractionPerPart are both optional, and this table places no rule on
        /// using them together or leaving both out.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>()
            {
                { "AmountPerPart", ModifiableInt.Instance },
                { "FractionPerPart", ModifiableFloat.Instance },
                { "Falloff", ModifiableFloat.Instance },
                { "Delay", ModifiableTime.Instance },
                { "Filter", EffectFilter.Instance },
                { "MediaEffectsOnDrain", MultiMediaEffectRules.Instance }
            });

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public override string Name => "AreaResourceDrain";

        public AreaResourceDrainEffectRules()
        {

        }
    }
}
