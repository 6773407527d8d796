/*
 * Adds nodes that may hold a VoidNode to a plain Validatable, whose own RequiredNodes and
 * OptionalNodes reject VoidNode. A required nullable node must exist but is validated only when
 * not void. An optional one is validated only when present and not void. Both tables default to
 * empty, and the base checks run first.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer
{
    public abstract class NullableValidatable : Validatable
    {
        /// <summary>
        /// Sealed so that subclasses extend only through the tables, keeping the base walk in
        /// place.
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
