/*
 * Validates a node as an array of one element type: a single field counts as one element, and each
 * entry of a list is checked against the element validator with that entry's own inheritance
 * context.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;
[NoInstance]
sealed class ArrayType(Validatable type) : BasicType()
{
	public override string Name => $"{nameof(Array)}<{type.Name}>";
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			case FieldNode fn:
				// A lone field is passed on with a null context rather than the incoming one.
				type.ValidateNode(new ParentNode.ChildWithContext<INode>(childInfo.Child, null), ref ctx);
				break;
			case ListNode ln:
				// The list's children are resolved through the current context and copied into a
				// fresh list before any element is validated.
				var listedNodes = ln.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
				foreach (var childItem in listedNodes)
				{
					type.ValidateNode(childItem, ref ctx);
				}
				break;
			case ReferenceNode rn:
				throw new Exception("What?");
			// Node kinds not matched above are reported as errors.
			default:
				ctx.AddError(childInfo.Child, $"Unable to deserialize an {nameof(Array)} from Non-{nameof(ListNode)} '{childInfo.Child.GetType().Name}'.");
				break;
		}
	}
}
