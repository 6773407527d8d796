using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer
{
    /// <summary>
    /// A group checked against RequiredNodes and OptionalNodes; any other node kind is an error.
    /// </summary>
    public abstract class GroupValidatable : Validatable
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
