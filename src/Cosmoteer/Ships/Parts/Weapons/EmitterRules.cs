/*
 * Base class for the emitter rules. It supplies the required nullable entries shared by every
 * emitter, and the extended BaseOptional and BaseOptionalNullable tables that subclasses copy into
 * their own tables. OptionalNodes and OptionalNullableNodes are declared abstract again, so each
 * concrete emitter has to provide both. ResourceUsage is checked as an array of ResourceUsageRules
 * groups.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal abstract class EmitterRules : OperationalChainablePartComponentRules {
    private static readonly ReadOnlyDictionary<string, Validatable> _requiredNullable = new(
        new Dictionary<string, Validatable> {
            { "FireTrigger", ComponentTriggerReferenceRules.Instance },
            { "GetTargetFrom", ID<PartComponentRules>.Instance }
        }
    );

    /// <summary>
    /// Hides OperationalChainablePartComponentRules.BaseOptional by name. Subclasses that write
    /// BaseOptional therefore get this extended copy, which holds the grandparent entries plus the
    /// eight added here.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptional) {
            { "FireDelay", ModifiableTime.Instance },
            { "ResourceUsage", BasicType.Array(ResourceUsageRules.Instance) },
            { "Recoil", ModifiableFloat.Instance },
            { "Burst", Range.Instance(ModifiableInt.Instance) },
            { "BurstDelay", ModifiableFloat.Instance },
            { "Pellets", Range.Instance(ModifiableInt.Instance) },
            { "UseResourcePerShotInBurst", BasicType.Bool },
            { "RevealsShip", BasicType.Bool }
        }
    );

    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(
        new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptionalNullable) {
            { "DynamicDelayPredictor", ID<PartComponentRules>.Instance },
            { "ResourceScaleFactor", ID<PartComponentRules>.Instance }
        }
    );

    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }

    protected override ReadOnlyDictionary<string, Validatable> RequiredNullableNodes => _requiredNullable;

    /// <summary>
    /// Checks one ResourceUsage array element: a required ResourceStorage ID and two optional ints.
    /// Its tables start empty rather than from a copied base table.
    /// </summary>
    internal sealed class ResourceUsageRules : GroupValidatable {
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        /// <summary>
        /// Declared before _required and _optional, so those fields are still null while this
        /// constructor runs. The getters read them only when called.
        /// </summary>
        public static readonly ResourceUsageRules Instance = new ResourceUsageRules();

        public override string Name => "ResourceUsage";

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
            { "ResourceStorage", ID<PartComponentRules>.Instance }
        });

        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable> {
            { "ResourcesUsed", ModifiableInt.Instance },
            { "MinResourcesUsed", ModifiableInt.Instance }
        });
    }
}
