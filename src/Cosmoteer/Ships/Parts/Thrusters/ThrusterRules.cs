/*
 * Declares the Thruster schema and the schema of each FuelUsage entry. The force and four
 * activation limits are required and checked by ModifiableFloat. The optional nodes copy the
 * inherited chainable base set and add timing, fuel and output entries. SoftOperationalToggle goes
 * into a separate nullable set copied from the base nullable set. FuelUsage is validated as an
 * array whose elements are each checked by the nested FuelUsageRules group.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Thrusters;

internal sealed class ThrusterRules : OperationalChainablePartComponentRules
{
    public static readonly ThrusterRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>()
        {
            { "Force", ModifiableFloat.Instance },
            { "MinActivation", ModifiableFloat.Instance },
            { "MaxActivation", ModifiableFloat.Instance },
            { "MinUncommandedActivation", ModifiableFloat.Instance },
            { "MaxUncommandedActivation", ModifiableFloat.Instance }
        });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "ActivationIncreaseTime", ModifiableTime.Instance },
            { "ActivationDecreaseTime", ModifiableTime.Instance },
            { "ActivationRecoveryTime", ModifiableTime.Instance },
            { "FuelUsage", BasicType.Array(FuelUsageRules.Instance) },
            { "ValueOutputFactor", ModifiableFloat.Instance },
            { "AllowAutoFire", BasicType.Bool }
        });

    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable>(BaseOptionalNullable)
        {
            { "SoftOperationalToggle", Data.ID<PartComponentRules>.Instance }
        });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    public override string Name => "Thruster";

    /// <summary>
    /// Only the required nodes are declared here, because OptionalNodes is not overridden in this
    /// nested group.
    /// </summary>
    internal sealed class FuelUsageRules : GroupValidatable
    {
        public static readonly FuelUsageRules Instance = new();

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
            new Dictionary<string, Validatable>()
            {
                { "FuelStorage", Data.ID<PartComponentRules>.Instance },
                { "FuelUsagePerSecond", ModifiableFloat.Instance }
            });
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        public override string Name => "FuelUsage";
    }
}
