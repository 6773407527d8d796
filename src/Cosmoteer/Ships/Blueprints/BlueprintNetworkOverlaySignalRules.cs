/*
 * Rules for a blueprint network overlay signal part component. It requires two ID references, one
 * to a signal of this same kind and one to a part component, and takes its optional nodes
 * unchanged from the Leaf base.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Blueprints;

internal sealed class BlueprintNetworkOverlaySignalRules : PartComponentRules.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (
        new Dictionary<string, Validatable>
        {
            { "Signal", ID<BlueprintNetworkOverlaySignalRules>.Instance },
            { "SignalThroughNode", ID<PartComponentRules>.Instance }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    /// <summary>
    /// Reuses the base table as it is, so this component adds no optional nodes of its own.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    public override string Name => "BlueprintNetworkOverlaySignal";

    public static readonly BlueprintNetworkOverlaySignalRules Instance = new();
}
