/*
 * Shared base for status-application hit effects that holds the seven optional status settings
 * which derived rules copy and extend. Only OptionalNodes is made abstract again, so subclasses
 * must list their optional settings, while RequiredNodes keeps whatever HitEffectRules.Leaf
 * supplies unless it is overridden.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects
{
    internal abstract class BaseStatusApplicationEffectRules : HitEffectRules.Leaf
    {
        /// <summary>
        /// StatusDuration and StatusValue accept a Range of ModifiableFloat, while
        /// InitialStatusDuration and MaxStatusValue take a single value.
        /// </summary>
        protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new (
            new Dictionary<string, Validatable>()
            {
                { "StatusChance", ModifiableFloat.Instance },
                { "StatusDuration", Range.Instance(ModifiableFloat.Instance) },
                { "InitialStatusDuration", ModifiableFloat.Instance },
                { "StatusValue", Range.Instance(ModifiableFloat.Instance) },
                { "MaxStatusValue", ModifiableFloat.Instance },
                { "ValueType", GameEnums.StatusValueType },
                { "Filter", EffectFilter.Instance }
            });

        protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

        protected BaseStatusApplicationEffectRules()
        {

        }
    }
}
