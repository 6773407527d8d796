/*
 * Validates a network route between two part components. The route is written either as a list of
 * start ID, end ID and cost, or as a group with required Start and End IDs and an optional float
 * Cost. Validate picks the path by node kind. Lists are checked by position, groups go through
 * ValidateAllNodes against the two key tables, and any other node gets an error.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Misc;
using ObjectText.Nodes;
using ParentNode = ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;
using static ObjectText.Analyzer.BasicType;

internal sealed class PartNetworkRouteRules : Validatable
{
	public static readonly PartNetworkRouteRules Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable?> _required = new(
		new Dictionary<string, Validatable?>
		{
			{ "Start", ID<PartComponentRules>.Instance },
			{ "End", ID<PartComponentRules>.Instance }
		});
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>
		{
			{ "Cost", Float }
		});
	public override string Name { get; } = "PartNetworkRoute";
	protected sealed override ReadOnlyDictionary<string, Validatable?> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
	protected sealed override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			case ListNode n:
				// Each child keeps its own context, so an error on an element points at that
				// element.
				List<ParentNode.ChildWithContext<INode>> list = [.. n.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context))];
				// Only a count under 3 is rejected. For example, a two-item list gets this single
				// error and neither ID is checked.
				if (list.Count < 3)
				{
					ctx.AddError(
						n, "List must have a length of 3 to convert to PartNetworkRouteRules.",
						null);
					return;
				}
				// Positions 0, 1 and 2 match Start, End and Cost in the group form.
				ID<PartComponentRules>.Instance.ValidateNode(list[0], ref ctx);
				ID<PartComponentRules>.Instance.ValidateNode(list[1], ref ctx);
				Float.ValidateNode(list[2], ref ctx);
				break;
			// A group goes through the same required and optional tables as any other rules
			// object.
			case GroupNode n:
				ValidateAllNodes(
					new ParentNode.ChildWithContext<ParentNode>(n, childInfo.Context), ref ctx);
				break;
			default:
				ctx.AddError(
					childInfo.Child,
					"Unable to deserialize a PartNetworkRoute from '" +
					childInfo.Child.GetType().Name + "', must be ListNode or GroupNode.",
					null);
				break;
		}
	}
}
