/*
 * Validates a Borders node in three accepted shapes: a single field checked as one float, a list
 * whose first four elements must be floats, or a group with optional Left, Top, Right and Bottom
 * floats. Every result is reported as errors on the shared ref context, and nothing is returned.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="Borders"/> <see langword="ObjectText"/> node.
/// </summary>
internal sealed class Borders : Validatable
{
    /// <inheritdoc />
    public override string Name => "Borders";

    /// <summary>
    /// Gets an instance of the <see cref="Borders"/> class.
    /// </summary>
    public static readonly Borders Instance = new();
    
    /// <inheritdoc />
    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
    {
        var child = childInfo.Child;
        if (child is FieldNode)
        {
            BasicType.Float.ValidateNode(childInfo, ref ctx);
            return;
        }

        if (child is ListNode listNode)
        {
            var floats = listNode.GetChildrenWithContext(ref ctx, childInfo.Context)
                .Select(c => new ChildWithContext<INode>(c.Child, c.Context))
                .ToList();
            // A short list, for example three items, records one error and skips checking the
            // elements.
            if (floats.Count < 4)
            {
                ctx.AddError(childInfo.Child, $"Need at least 4 elements to deserialize a Boarders but found " + $"{floats.Count}.");
                return;
            }

            // Only indices 0 to 3 are checked, so in a six-item list the last two elements are
            // never validated.
            BasicType.Float.ValidateNode(floats[0], ref ctx);
            BasicType.Float.ValidateNode(floats[1], ref ctx);
            BasicType.Float.ValidateNode(floats[2], ref ctx);
            BasicType.Float.ValidateNode(floats[3], ref ctx);
            return;
        }

        if (child is GroupNode groupNode)
        {
            // A missing key is not an error. Each key that is found is validated with the group's
            // own context.
            if (groupNode.TryGetNode(ref ctx, "Left", out var left))
            {
                BasicType.Float.ValidateNode(new ChildWithContext<INode>(left, childInfo.Context), ref ctx);
            }
            
            if (groupNode.TryGetNode(ref ctx, "Top", out var top))
            {
                BasicType.Float.ValidateNode(new ChildWithContext<INode>(top, childInfo.Context), ref ctx);
            }
            
            if (groupNode.TryGetNode(ref ctx, "Right", out var right))
            {
                BasicType.Float.ValidateNode(new ChildWithContext<INode>(right, childInfo.Context), ref ctx);
            }
            
            if (groupNode.TryGetNode(ref ctx, "Bottom", out var bottom))
            {
                BasicType.Float.ValidateNode(new ChildWithContext<INode>(bottom, childInfo.Context), ref ctx);
            }
            
            return;
        }

        // Reached only when the node is not a field, list or group.
        ctx.AddError(childInfo.Child, "Unable to deserialize a Borders from '" + child.GetType().Name + "', must be ListNode, GroupNode or FieldNode.");
    }
}
