using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;

/// <summary>
/// Like the array type, but list entries are also checked for duplicate values.
/// </summary>
[NoInstance]
sealed class HashSetType(Validatable type) : BasicType()
{
	public override string Name => $"{nameof(HashSet<string>)}<{type.Name}>";
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			case FieldNode fn:
				type.ValidateNode(new ParentNode.ChildWithContext<INode>(childInfo.Child, null), ref ctx);
				break;
			case ListNode ln:
				// Duplicates are matched ignoring case, so "Foo" and "foo" give one warning on the
				// second entry.
				var seen = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
				var listedNodes = ln.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
				foreach (var childItem in listedNodes)
				{
					type.ValidateNode(childItem, ref ctx);
					var value = (childItem.Child as FieldNode)?.Value;
					// Entries without a value (groups, lists) are never counted as duplicates.
					if (value != null && !seen.Add(value))
						ctx.AddWarning(childItem.Child, $"Duplicate entry '{value}' in list.");
				}
				break;
			default:
				ctx.AddError(childInfo.Child, $"Unable to deserialize a {nameof(HashSet<string>)} from Non-{nameof(ListNode)} '{childInfo.Child.GetType().Name}'.");
				break;
		}
	}
}
