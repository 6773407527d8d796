/*
 * Base of every validator. ValidateNode is the public entry point; subclasses implement Validate
 * for a single node and, for groups, list child nodes in RequiredNodes and OptionalNodes, which
 * ValidateAllNodes walks. ValidateNode tags each node with its validator and follows a
 * ReferenceNode to its final target. It records each node/validator pair in ctx.ValidatedNodes so
 * the pair is validated once, which also stops reference cycles from repeating. While it works
 * through a reference, the reference sits on ReferenceStack and IsDirectReferenceContext is set.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer
{
    public abstract class Validatable
    {
        protected abstract void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx);

        public virtual string Name { get => GetType().Name; }

        public void ValidateNode(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
        {
            // The tag is set even when the node is then skipped as already validated, so it names
            // the last validator that touched the node.
            childInfo.Child.ValidateAs = this;

            if (childInfo.Child is not ReferenceNode refNode)
            {
                // When the pair is already recorded, Add returns false and validation is skipped.
                if (!ctx.ValidatedNodes.Add((childInfo.Child, this)))
                    return;
                
                Validate(childInfo, ref ctx);
                return;
            }

            // When no final target is found, this method returns without reporting anything.
            INode targetNode = refNode.FindFinalTarget(ref ctx, childInfo.Context, out InheritanceContext? inheritanceContext);
            if (targetNode == null)
                return;

            if (!ctx.ValidatedNodes.Add((targetNode, this)))
                return;
            
            targetNode.ValidateAs = this;
            ctx.IsDirectReferenceContext = true;
            ctx.ReferenceStack.Push((refNode, this));
            // The inheritance context from the reference, when there is one, replaces the caller's
            // context for the target.
            Validate(new ParentNode.ChildWithContext<INode>(targetNode, inheritanceContext ?? childInfo.Context), ref ctx);
            ctx.ReferenceStack.Pop();
            ctx.IsDirectReferenceContext = false;
        }

        protected virtual void ValidateAllNodes(ParentNode.ChildWithContext<ParentNode> parentInfo, ref Context ctx)
        {
            parentInfo.Child.ValidateAs = this;
            foreach (KeyValuePair<string, Validatable> kvp in RequiredNodes)
            {
                // An empty key applies that validator to the parent itself, merging its rules into
                // the same group.
                if (kvp.Key == "")
                {
                    kvp.Value.ValidateNode(new ParentNode.ChildWithContext<INode>(parentInfo.Child, parentInfo.Context), ref ctx);
                }
                else if (parentInfo.Child.TryGetNode(ref ctx, kvp.Key, parentInfo.Context, out ParentNode.ChildWithContext<INode> node))
                {
                    // A VoidNode is an error here. The Nullable* subclasses accept it through
                    // their own tables instead.
                    if (node.Child is VoidNode)
                    {
                        ctx.AddError(node.Child, "'" + kvp.Key + "' can not be a VoidNode.");
                    }
                    else
                    {
                        kvp.Value.ValidateNode(node, ref ctx);
                    }
                }
                else
                {
                    ctx.AddError(parentInfo.Child, $"'{parentInfo.Child.TryGetName(ref ctx) ?? "<file root>"}' is missing required node '{kvp.Key}'");
                }
            }

            // A missing optional node is not reported; only a present VoidNode is an error.
            foreach (KeyValuePair<string, Validatable> kvp in OptionalNodes)
            {
                if (kvp.Key == "")
                {
                    kvp.Value.ValidateNode(new ParentNode.ChildWithContext<INode>(parentInfo.Child, parentInfo.Context), ref ctx);
                }
                else if (parentInfo.Child.TryGetNode(ref ctx, kvp.Key, parentInfo.Context, out ParentNode.ChildWithContext<INode> node))
                {
                    if (node.Child is VoidNode)
                    {
                        ctx.AddError(node.Child, "'" + kvp.Key + "' can not be a VoidNode.");
                    }
                    else
                    {
                        kvp.Value.ValidateNode(node, ref ctx);
                    }
                }
            }
        }

        /// <summary>
        /// Both tables default to new empty ones, and subclasses override them to declare child
        /// nodes.
        /// </summary>
        protected virtual ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable>());
        protected virtual ReadOnlyDictionary<string, Validatable> OptionalNodes { get; } = new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable>());
    }
}
