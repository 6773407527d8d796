/*
 * Validates a Cursor, written either as a single field holding an absolute path or as a group. A
 * group must contain 'File', which may come with an integer-vector 'HotSpot' and a float 'Scale',
 * or else 'OSCursor', drawn from the OS cursor enum. Any other node kind is an error.
 */
using ObjectText.Analyzer;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Windows
{
    internal sealed class Cursor : Validatable
    {
        public static readonly Cursor Instance = new Cursor();

        public override string Name => "Cursor";

        protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
        {
            switch (childInfo.Child)
            {
                case FieldNode fieldNode:
                    BasicType.AbsolutePath.ValidateNode(childInfo, ref ctx);
                    break;
                case GroupNode groupNode:
                    // 'File' takes priority: when it is present, 'OSCursor' is never looked up,
                    // and 'HotSpot' and 'Scale' are only checked alongside 'File'.
                    if (groupNode.TryGetNode(ref ctx, "File", childInfo.Context, out ParentNode.ChildWithContext<INode> fileNodeInfo))
                    {
                        BasicType.AbsolutePath.ValidateNode(fileNodeInfo, ref ctx);
                        if (groupNode.TryGetNode(ref ctx, "HotSpot", childInfo.Context, out ParentNode.ChildWithContext<INode> hotSpotNodeInfo))
                            IntVector2.Instance.ValidateNode(hotSpotNodeInfo, ref ctx);
                        if (groupNode.TryGetNode(ref ctx, "Scale", childInfo.Context, out ParentNode.ChildWithContext<INode> scaleNodeInfo))
                            BasicType.Float.ValidateNode(scaleNodeInfo, ref ctx);
                    }
                    else if (groupNode.TryGetNode(ref ctx, "OSCursor", childInfo.Context, out ParentNode.ChildWithContext<INode> osCursorNodeInfo))
                    {
                        GameEnums.OSCursor.ValidateNode(osCursorNodeInfo, ref ctx);
                    }
                    else
                        ctx.AddError(groupNode, "Cursor group must contain either 'File' or 'OSCursor'.");
                    break;
                default:
                    // Catches every node that is neither a field nor a group, and names its
                    // runtime type in the error.
                    ctx.AddError(childInfo.Child, "Unable to deserialize a Cursor from Non-GroupNode '" + childInfo.Child.GetType().Name + "'.");
                    break;
            }
        }
    }
}
