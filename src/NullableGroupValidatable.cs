/*
 * Adds, on top of GroupValidatable's checks, nodes that may hold a VoidNode to mark an empty
 * value. A required nullable node must exist but is validated only when it is not void. An
 * optional nullable node is validated only when it is present and not void. Subclasses fill
 * RequiredNullableNodes and OptionalNullableNodes, both empty by default.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer
{
    public abstract class NullableGroupValidatable : GroupValidatable
    {
        /// <summary>
        /// Sealed so that subclasses extend through the tables and cannot skip the base checks,
        /// which run first.
        /// </summary>
        protected sealed override void ValidateAllNodes(ParentNode.ChildWithContext<ParentNode> parentInfo, ref Context ctx)
        {
            base.ValidateAllNodes(parentInfo, ref ctx);

            foreach (KeyValuePair<string, Validatable> kvp in RequiredNullableNodes)
            {
                if (parentInfo.Child.TryGetNode(ref ctx, kvp.Key, parentInfo.Context, out ParentNode.ChildWithContext<INode> node))
                {
                    if (node.Child is not VoidNode)
                    {
                        kvp.Value.ValidateNode(node, ref ctx);
                    }
                }
                else
                {
                    ctx.AddError(parentInfo.Child, (parentInfo.Child.TryGetName(ref ctx) ?? "<file root>") + " is missing required node '" + kvp.Key + "'");
                }
            }

            foreach (KeyValuePair<string, Validatable> kvp in OptionalNullableNodes)
            {
                if (parentInfo.Child.TryGetNode(ref ctx, kvp.Key, parentInfo.Context, out ParentNode.ChildWithContext<INode> node) && node.Child is not VoidNode)
                {
                    kvp.Value.ValidateNode(node, ref ctx);
                }
            }
        }

        protected virtual ReadOnlyDictionary<string, Validatable> RequiredNullableNodes { get; } = new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable>());
        protected virtual ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; } = new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable>());
    }
}
