/*
 * Shared base for explosive hit-effect rules that supplies a required Radius table and five
 * optional expansion settings. Derived classes can copy these tables into their own. It marks
 * RequiredNodes and OptionalNodes abstract again, so every concrete subclass must supply both
 * tables itself.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects
{
    internal abstract class BaseExplosiveEffectRules : HitEffectRules.Leaf
    {
        /// <summary>
        /// Protected so that subclasses can pass it to a Dictionary copy constructor. The
        /// ReadOnlyDictionary wrapper keeps a subclass from editing the shared entries.
        /// </summary>
        protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new (
            new Dictionary<string, Validatable>()
            {
                { "Radius", ModifiableFloat.Instance }
            });

        protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new (
            new Dictionary<string, Validatable>()
            {
                { "Slices", ModifiableInt.Instance },
                { "ExpandDuration", ModifiableTime.Instance },
                { "ExpandIncrement", ModifiableFloat.Instance },
                { "ExpandStartRadius", ModifiableFloat.Instance },
                { "ExpandLoss", ModifiableFloat.Instance }
            });

        /// <summary>
        /// Redeclaring these overrides as abstract drops whatever HitEffectRules.Leaf provides, so
        /// the compiler requires both properties in each concrete subclass.
        /// </summary>
        protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }

        protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

        protected BaseExplosiveEffectRules()
        {

        }
    }
}
