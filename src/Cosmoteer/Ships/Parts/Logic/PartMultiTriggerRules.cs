/*
 * Validation rules for a MultiTrigger operational component. Its own nodes are both optional: a
 * Triggers array of component IDs and a ViaBuffs proxy.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartMultiTriggerRules : OperationalPartComponentRules
{
    public static readonly PartMultiTriggerRules Instance = new PartMultiTriggerRules();
    public override string Name => "MultiTrigger";

    /// <summary>
    /// Each element of Triggers is checked as an ID of a PartComponentRules entry. An empty or
    /// missing array is not rejected by this table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional)
    {
        { "Triggers", BasicType.Array(ID<PartComponentRules>.Instance) }, { "ViaBuffs", BuffMultiProxyRules.Instance }
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
