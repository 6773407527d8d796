/*
 * Abstract base for nodes that hold children. Subclasses supply lookup by name or index, counting,
 * and child lists resolved through an optional InheritanceContext, all threading the validation
 * Context by ref. GetText writes the local children back out as ObjectText source, recursing into
 * nested lists and groups with one more tab of indentation for each level.
 */
using ObjectText.Misc;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes
{
    public abstract class ParentNode : Node
    {
        /// <summary>
        /// Pairs a child with the inheritance context it was resolved under; the implicit
        /// conversion lets tuples be used in its place.
        /// </summary>
        public readonly record struct ChildWithContext<TNode>(TNode Child, InheritanceContext? Context) where TNode : INode
        {
            public TNode Child { get; init; } = Child;
            public InheritanceContext? Context { get; init; } = Context;

            public static implicit operator ChildWithContext<TNode>((TNode Child, InheritanceContext? Context) pair) => new(pair.Child, pair.Context);
        }

        public OTChildCollection LocalChildren
            => GetLocalChildrenCollection();

        internal ParentNode(ParentNode parent)
            : base(parent) { }

        /// <summary>
        /// The public members forward to protected Impl methods, which each subclass implements.
        /// </summary>
        public List<INode> GetChildren(ref Context ctx, InheritanceContext? currentContext = null)
            => GetChildrenImpl(ref ctx, currentContext);

        public List<ChildWithContext<INode>> GetChildrenWithContext(ref Context ctx, InheritanceContext? currentContext)
            => GetChildrenWithContextImpl(ref ctx, currentContext);

        public abstract int GetCount(ref Context ctx, InheritanceContext? currentContext = null);

        public abstract string? NameOf(ref Context ctx, INode node, InheritanceContext? currentContext = null);

        public abstract int IndexOf(ref Context ctx, INode node, InheritanceContext? currentContext = null);

        /// <summary>
        /// Tries to get the first descendant of the current instance with the specified name.
        /// In case of an error, error description can be retrieved from ctx.
        /// </summary>
        /// <param name="name">Name of the child.</param>
        /// <param name="currentContext">Current inheritance context</param>
        /// <returns>First descendant of the current instance with the specified name.</returns>
        public abstract bool TryGetNode(ref Context ctx, string name, [MaybeNullWhen(false)] out INode node, InheritanceContext? currentContext = null);

        public abstract bool TryGetNode(ref Context ctx, int index, [MaybeNullWhen(false)] out INode node, InheritanceContext? currentContext = null);

        public abstract bool TryGetNode(ref Context ctx, string name, InheritanceContext? currentContext, out ChildWithContext<INode> childInfo);

        public abstract bool TryGetNode(ref Context ctx, int index, InheritanceContext? currentContext, out ChildWithContext<INode> childInfo);

        protected abstract OTChildCollection GetLocalChildrenCollection();

        protected abstract List<INode> GetChildrenImpl(ref Context ctx, InheritanceContext? currentContext);

        protected abstract List<ChildWithContext<INode>> GetChildrenWithContextImpl(ref Context ctx, InheritanceContext? currentContext);

        /// <summary>
        /// Uses only LocalChildren, not children resolved through inheritance, so it needs no
        /// Context. For a group child "Foo" holding field x with value 1 and no terminator, at
        /// indentation 0, it writes "Foo", a newline, "{", a newline, "\tx = 1", a newline, "}" and
        /// then the group's terminator.
        /// </summary>
        public string GetText(int indentation = 0)
        {
            var sb = new System.Text.StringBuilder();
            string indent = new('\t', indentation);

            foreach (INode node in LocalChildren)
            {
                sb.Append(indent);
                if (node is IGroupedNode groupedNode)
                {
                    sb.Append(groupedNode.Name);
                    // Lists and groups put their bracket on the next line, and void nodes end in
                    // ";", so neither takes " = ".
                    if (node is not ParentNode and not VoidNode)
                        sb.Append(" = ");
                }
                switch (node)
                {
                    case FieldNode field:
                        sb.Append(field.Value);
                        AppendTerminator(sb, field);
                        break;
                    case ReferenceNode reference:
                        sb.Append("&" + reference.Target);
                        AppendTerminator(sb, reference);
                        break;
                    case ListNode list:
                        sb.Append(Environment.NewLine + indent + "[" + Environment.NewLine);
                        sb.Append(list.GetText(indentation + 1));
                        sb.Append(indent + "]");
                        AppendTerminator(sb, list);
                        break;
                    case GroupNode grp:
                        sb.Append(Environment.NewLine + indent + "{" + Environment.NewLine);
                        sb.Append(grp.GetText(indentation + 1));
                        sb.Append(indent + "}");
                        AppendTerminator(sb, grp);
                        break;
                    case VoidNode voidNode:
                        // "Name;" in a group, "?" in a list.
                        sb.Append(node is IGroupedNode ? ";" : "?");
                        AppendTerminator(sb, voidNode);
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Exactly one of these is appended. A node with an explicit ';' or ',' terminator
        /// therefore gets no newline after it, and the next child follows on the same line.
        /// </summary>
        private static void AppendTerminator(System.Text.StringBuilder sb, Node node)
        {
            if (node is GroupedFieldNode gfn && gfn.HasTerminator)
                sb.Append(';');
            else if (node is ListedFieldNode lfn && lfn.HasTerminator)
                sb.Append(',');
            else
                sb.Append(Environment.NewLine);
        }
    }
}
