/*
 * The route line kind picked by the "SplitCappedLine" key of BasePartNetworkRouteLine. It differs
 * from the capped line rules only in validating a split capped line and in its Name.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Blueprints.Graphics;

internal sealed class PartNetworkSplitCappedLine : BasePartNetworkRouteLine.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "", SplitCappedLine.Instance }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Required override of the abstract Leaf member. It returns the shared four-entry set
    /// unchanged.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes =>
        BasePartNetworkRouteLine.Leaf.BaseOptional;

    public override string Name => "SplitCappedLine";

    public static readonly PartNetworkSplitCappedLine Instance = new();
}
