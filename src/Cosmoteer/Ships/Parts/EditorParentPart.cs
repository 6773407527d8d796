/*
 * Validates a reference to a parent part. It may be a single part ID field, or a list of one or
 * two items: a part ID and then an optional integer. Any other node kind, or a list of any other
 * length, adds an error.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts;

internal sealed class EditorParentPart : Validatable
{
    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {
        switch (childInfo.Child)
        {
            case FieldNode:
                ID<PartRules>.Instance.ValidateNode(childInfo, ref ctx);
                break;
            case ListNode list:
                // Each child is rewrapped with its own context so it can be passed straight to the
                // item validators.
                var items = list.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
                // For example, an empty list or a three-item list adds one error and stops before
                // any item is checked.
                if (items.Count is < 1 or > 2)
                {
                    ctx.AddError(childInfo.Child, $"Expected 1 or 2 items for '{nameof(EditorParentPart)}' but got {items.Count}.");
                    break;
                }

                ID<PartRules>.Instance.ValidateNode(items[0], ref ctx);
                if (items.Count == 2)
                {
                    BasicType.Int.ValidateNode(items[1], ref ctx);
                }
                break;
            default:
                ctx.AddError(childInfo.Child, $"Unable to Deserialize a {nameof(EditorParentPart)} from Non-ListNode '{childInfo.Child.GetType().Name}'.");
                break;
        }
    }

    public override string Name => nameof(EditorParentPart);

    public static readonly EditorParentPart Instance = new();
}
