/*
 * The route line kind picked by the "CappedLine" key of BasePartNetworkRouteLine. Its required
 * table holds a single capped line validator, and its optional nodes are the shared Leaf set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Blueprints.Graphics;

internal sealed class PartNetworkRouteCappedLine : BasePartNetworkRouteLine.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "", CappedLine.Instance }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// This override is required because Leaf declares OptionalNodes abstract.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes =>
        BasePartNetworkRouteLine.Leaf.BaseOptional;

    public override string Name => "CappedLine";

    public static readonly PartNetworkRouteCappedLine Instance = new();
}
