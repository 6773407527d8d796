/*
 * Base for children that carry no value. Replace turns any named child into one by having the
 * parent's child collection swap its text for "Name;" inside a group or "?" inside a list, and it
 * returns the resulting node.
 */
using ObjectText.Misc;

namespace ObjectText.Nodes
{
    public abstract class VoidNode : Node
    {
        public bool HasTerminatingWhitespace
        {
            get
            {
                // The parent's child collection answers this, so a node without a parent throws.
                if (Parent is not null)
                    return Parent.LocalChildren.ChildHasTerminatingWhitespace(this);
                else
                    throw new InvalidOperationException("The specified FieldNode does not have a parent.");
            }
        }

        internal VoidNode(ParentNode parent)
            : base(parent) { }

        public static VoidNode? Replace(ref Context ctx, INode oldNode)
        {
            ArgumentNullException.ThrowIfNull(oldNode, nameof(oldNode));

            // Already-void nodes are returned as they are, and nothing is rewritten.
            if (oldNode is VoidNode old) return old; //Nothing to replace since it's already void

            string? oldName = oldNode.TryGetName(ref ctx);
            // Only a file root lacks a name; it is reported to ctx, and null is returned.
            if (oldName is null)
            {
                ctx.AddError(oldNode, "The specified Node does not have a name since it is the root of an ObjectText file.");
                return null;
            }

            string replacement = oldNode switch
            {
                IGroupedNode => oldName + ";",
                IListedNode => "?",
                _ => throw new InvalidOperationException("Internal error: Unable to determine type of oldNode.")
            };

            // Takes the first node produced by the replacement text and casts it, which expects
            // that text to yield a void node first.
            return (VoidNode)oldNode.Parent!.LocalChildren.Replace(ref ctx, oldNode, replacement)[0];
        }
    }
}
