/*
 * Validates StatusFactors, which can be written in three forms: a single field, a list of one or
 * two entries, or a group with optional Chance and Value. Validate dispatches on the node kind and
 * checks each number it reaches as a float.
 */
using System.Collections.ObjectModel;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Modes;

internal sealed class StatusFactors : Validatable {
	public static readonly StatusFactors Instance = new();

	public override string Name => "StatusFactors";

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>() {
		{ "Chance", BasicType.Float },
		{ "Value", BasicType.Float },
	});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx) {
		switch (childInfo.Child) {
			case FieldNode:
				BasicType.Float.ValidateNode(childInfo, ref ctx);
				break;

			case ListNode listNode: {
				// List children are rewrapped as INode children that keep their own context,
				// because the float validator takes that type.
				var items = listNode.GetChildrenWithContext(ref ctx, childInfo.Context)
					.Select((ParentNode.ChildWithContext<IListedNode> c) => new ParentNode.ChildWithContext<INode>(c.Child, c.Context))
					.ToList();

				if (items.Count == 1) {
					BasicType.Float.ValidateNode(items[0], ref ctx);
				}
				else if (items.Count == 2) {
					BasicType.Float.ValidateNode(items[0], ref ctx);
					BasicType.Float.ValidateNode(items[1], ref ctx);
				}
				else {
					// Any count other than 1 or 2 is rejected; for example, an empty list reports
					// 0 items and a list of three reports 3.
					ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from {items.Count} itmes, expected 1 or 2 items.");
				}

				break;
			}

			case GroupNode groupNode:
				// The group form uses the table-driven check against OptionalNodes, so Chance and
				// Value may each be left out.
				ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(groupNode, childInfo.Context), ref ctx);
				break;

			default:
				ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from '{childInfo.Child.GetType().Name}', must be FieldNode, GroupNode or ListNode.");
				break;
		}
	}
}
