/*
 * Accepts only a GroupNode. Any other node gets one error naming the validator and the node's
 * type. A group goes with its inheritance context to ValidateAllNodes, which does all further
 * checks.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer
{
    /// <summary>
    /// The group form of NullableAlternativeValidatable; any other node kind is an error.
    /// </summary>
    public abstract class NullableAlternativeGroupValidatable : NullableAlternativeValidatable
    {
        protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
        {
            if (childInfo.Child is not GroupNode groupNode)
            {
                ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
                return;
            }

            ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(groupNode, childInfo.Context), ref ctx);
        }
    }
}
