/*
 * Validation rules for a DelayTrigger operational component. It must name a Trigger by component
 * ID and give a Delay as a modifiable time, and it accepts the base optional nodes unchanged.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartDelayTriggerRules : OperationalPartComponentRules
{
    public static readonly PartDelayTriggerRules Instance = new PartDelayTriggerRules();
    public override string Name => "DelayTrigger";

    /// <summary>
    /// Only these two nodes count as required. Nothing from a base required table is merged in, so
    /// both must be present for the node to pass.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {{ "Trigger", ID<PartComponentRules>.Instance }, { "Delay", ModifiableTime.Instance } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
