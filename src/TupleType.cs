/*
 * Validates a fixed-length tuple written as a list, checking each entry against the validator at
 * the same position.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;
[NoInstance]
sealed class TupleType(params Validatable[] elements) : BasicType()
{
	/// <summary>
	/// Element names A and B give 'Tuple(A, B)'.
	/// </summary>
	public override string Name => $"{nameof(Tuple)}({string.Join(", ", elements.Select(e => e.Name))})";
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		if (childInfo.Child is not ListNode ln)
		{
			ctx.AddError(childInfo.Child, $"Unable to deserialize a {nameof(Tuple)} from Non-{nameof(ListNode)} '{childInfo.Child.GetType().Name}'.");
		}
		else
		{
			var listedNodes = ln.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
			// A count mismatch ends validation without checking any element; three validators
			// against two entries gives one error.
			if (listedNodes.Count != elements.Length)
			{
				ctx.AddError(ln, $"Expected {elements.Length} tuple elements but found {listedNodes.Count}.");
				return;
			}
			for (int i = 0; i < elements.Length; i++)
			{
				elements[i].ValidateNode(listedNodes[i], ref ctx);
			}
		}
	}
}
