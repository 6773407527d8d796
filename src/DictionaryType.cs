/*
 * Validates a dictionary in one of two shapes. A list must hold groups, each carrying a key field
 * and a value field whose names come from KeyName and ValueName. A group treats each child as an
 * entry and checks it against the value type, and also against the key type unless that is a
 * string. References among entries are followed to their final target first, and the target's
 * inheritance context replaces the entry's own for later lookups.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;

[NoInstance]
sealed class DictionaryType(Validatable Key, Validatable Value, string KeyName, string ValueName) : BasicType()
{
	public override string Name => $"{nameof(Dictionary<string, string>)}<{Key.Name}, {Value.Name}>";
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			case ListNode ln:
				var listedNodes = ln.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
				foreach (var childItem in listedNodes)
				{
					INode? listedNode;
					InheritanceContext? targetContext = null;
					if (childItem.Child is ReferenceNode rn)
					{
						// The target's inheritance context comes back through targetContext so
						// later field lookups happen where the target lives.
						listedNode = rn.FindFinalTarget(ref ctx, childItem.Context, out targetContext);
					}
					else
					{
						listedNode = childItem.Child;
					}
					// An entry that resolves to nothing is skipped here with no error added.
					if (listedNode == null)
						continue;
					if (listedNode is not GroupNode childGroup)
					{
						ctx.AddError(listedNode, $"Each dictionary entry must be a group with '{KeyName}' and '{ValueName}'.");
						continue;
					}
					// Missing key and missing value are reported separately, so an empty group
					// gets two errors.
					if (childGroup.TryGetNode(ref ctx, KeyName, targetContext ?? childItem.Context, out var keyUntypedNode))
						Key.ValidateNode(keyUntypedNode, ref ctx);
					else
						ctx.AddError(childGroup, $"Dictionary entry is missing required field '{KeyName}'.");
					if (childGroup.TryGetNode(ref ctx, ValueName, targetContext ?? childItem.Context, out var valueUntypedNode))
						Value.ValidateNode(valueUntypedNode, ref ctx);
					else
						ctx.AddError(childGroup, $"Dictionary entry is missing required field '{ValueName}'.");
				}
				break;
			case GroupNode gn:
				var groupedNodes = gn.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
				foreach (var childItem in groupedNodes)
				{
					INode? listedNode;
					InheritanceContext? targetContext = null;
					if (childItem.Child is ReferenceNode rn)
					{
						listedNode = rn.FindFinalTarget(ref ctx, childItem.Context, out targetContext);
					}
					else
					{
						listedNode = childItem.Child;
					}
					if (listedNode == null)
						continue;
					// Key validation is skipped for string keys; for any other key type the whole
					// entry node is handed to the key validator.
					if (Key.GetType() != typeof(StringType))
						Key.ValidateNode(new(listedNode, targetContext ?? childItem.Context), ref ctx);
					Value.ValidateNode(new(listedNode, targetContext ?? childItem.Context), ref ctx);
				}
				break;
			default:
				ctx.AddError(childInfo.Child, $"Unable to deserialize a Dictionary from '{childInfo.Child.GetType().Name}', must be {nameof(ListNode)} or {nameof(GroupNode)}.");
				break;
		}
	}
}
