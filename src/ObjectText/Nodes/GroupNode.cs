/*
 * Holds a group's own entries and answers lookups that also search its bases. A name found locally
 * wins; otherwise each base from InheritanceListNode.GetBases is searched in order. Enter, Busy
 * and Exit wrap each walk through the bases. A group reached again while its own walk is under way
 * ends that walk instead of recursing. Parse reads "Name = value", "Name : &bases { }", "Name {
 * }", "Name [ ]" and "Name;" entries and builds the matching node. Tokens a child hands back are
 * queued in pending.
 */
using ObjectText.Misc;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes;

/// <summary>
/// A node of named entries: a file or "Name { ... }". A group that inherits also has, in its
/// inheritance context, every entry of its bases that it does not write itself (the first base
/// that has a name wins).
/// </summary>
public abstract class GroupNode : ParentNode
{
    /// <summary>
    /// Only this group's own entries are stored here; inherited ones are found through the bases on
    /// each lookup and never copied in.
    /// </summary>
    private readonly OTChildCollection<IGroupedNode> _children;

    internal GroupNode(ParentNode parent)
        : base(parent)
    {
        _children = new(this);
    }

    public new OTChildCollection<IGroupedNode> LocalChildren => _children;
    protected override OTChildCollection GetLocalChildrenCollection() => _children;

    protected virtual InheritanceListNode? GetInheritanceList() => null;
    internal InheritanceListNode? Inheritance => GetInheritanceList();

    /// <summary>Turns an entry into an empty group in its parent.</summary>
    public static GroupNode? Replace(ref Context ctx, INode oldNode)
        => ReplaceWith(ref ctx, oldNode, " {}", "{}") as GroupNode;

    /// <summary>
    /// A named entry is replaced by its name followed by groupedText; an entry that is not an
    /// IGroupedNode gets listedText alone. Only the first node produced by the parent's Replace is
    /// returned.
    /// </summary>
    internal static INode? ReplaceWith(ref Context ctx, INode oldNode, string groupedText, string listedText)
    {
        string? name = oldNode.TryGetName(ref ctx);
        // A null name or a null parent both end here with the error and a null result, and nothing
        // is changed.
        if (name is null || oldNode.Parent is null)
        {
            ctx.AddError(oldNode, "The root of a file can not be replaced.");
            return null;
        }
        return oldNode.Parent.LocalChildren.Replace(ref ctx, oldNode, oldNode is IGroupedNode ? name + groupedText : listedText).FirstOrDefault();
    }

    public bool TryGetNode(ref Context ctx, string name, [MaybeNullWhen(false)] out IGroupedNode node, InheritanceContext? currentContext = null)
    {
        bool found = TryGetNode(ref ctx, name, currentContext, out ChildWithContext<INode> info);
        node = info.Child as IGroupedNode;
        return found;
    }

    public override bool TryGetNode(ref Context ctx, string name, [MaybeNullWhen(false)] out INode node, InheritanceContext? currentContext = null)
    {
        bool found = TryGetNode(ref ctx, name, currentContext, out ChildWithContext<INode> info);
        node = info.Child;
        return found;
    }

    public override bool TryGetNode(ref Context ctx, int index, [MaybeNullWhen(false)] out INode node, InheritanceContext? currentContext = null)
    {
        bool found = TryGetNode(ref ctx, index, currentContext, out ChildWithContext<INode> info);
        node = info.Child;
        return found;
    }

    public override bool TryGetNode(ref Context ctx, string name, InheritanceContext? currentContext, out ChildWithContext<INode> childInfo)
    {
        // A local entry always shadows the bases and keeps the caller's context.
        if (_children.TryGetNode(name, out IGroupedNode? local))
        {
            childInfo = new(local, currentContext);
            return true;
        }
        childInfo = default;
        // Busy(this) means this group is already being searched further up the stack, so the
        // inheritance loops back. The search then ends without a result instead of recursing.
        if (Inheritance is not { } list || Busy(this))
            return false;
        Enter(this);
        try
        {
            // Bases are tried in declared order and the first hit wins, so with ": &A, &B" a name
            // present in both comes from A. A hit that is not an IGroupedNode is passed over.
            foreach (ChildWithContext<ParentNode> b in list.GetBases(ref ctx, currentContext))
                if (b.Child.TryGetNode(ref ctx, name, b.Context, out childInfo) && childInfo.Child is IGroupedNode)
                    return true;
            // Reset here because a base's skipped hit may have filled childInfo.
            childInfo = default;
            return false;
        }
        finally
        {
            // Exit runs in finally so that a return or an exception inside the loop never leaves
            // the group marked busy.
            Exit(this);
        }
    }

    /// <summary>
    /// Indexes count local entries first and then inherited ones, in the order
    /// GetChildrenWithContextImpl builds. An index out of range gives default and false.
    /// </summary>
    public override bool TryGetNode(ref Context ctx, int index, InheritanceContext? currentContext, out ChildWithContext<INode> childInfo)
    {
        List<ChildWithContext<INode>> children = GetChildrenWithContext(ref ctx, currentContext);
        childInfo = index >= 0 && index < children.Count ? children[index] : default;
        return childInfo.Child is not null;
    }

    public override int GetCount(ref Context ctx, InheritanceContext? currentContext = null)
        => GetChildrenWithContext(ref ctx, currentContext).Count;

    /// <summary>
    /// The result comes only from the node's own Name; neither the group nor the context is
    /// consulted.
    /// </summary>
    public override string? NameOf(ref Context ctx, INode node, InheritanceContext? currentContext = null)
        => (node as IGroupedNode)?.Name;

    public override int IndexOf(ref Context ctx, INode node, InheritanceContext? currentContext = null)
        => GetChildrenWithContext(ref ctx, currentContext).FindIndex(c => ReferenceEquals(c.Child, node));

    protected override List<INode> GetChildrenImpl(ref Context ctx, InheritanceContext? currentContext)
        => GetChildrenWithContext(ref ctx, currentContext).ConvertAll(c => c.Child);

    /// <summary>
    /// Example: local entries A and B, plus a base with B and C, give A and B with the current
    /// context, then C with the base's context.
    /// </summary>
    protected override List<ChildWithContext<INode>> GetChildrenWithContextImpl(ref Context ctx, InheritanceContext? currentContext)
    {
        var children = new List<ChildWithContext<INode>>();
        var names = new HashSet<string>();
        foreach (IGroupedNode child in _children)
        {
            children.Add(new(child, currentContext));
            names.Add(child.Name);
        }
        // Inside a circular walk only the local entries are returned.
        if (Inheritance is not { } list || Busy(this))
            return children;
        Enter(this);
        try
        {
            foreach (ChildWithContext<ParentNode> b in list.GetBases(ref ctx, currentContext))
                foreach (ChildWithContext<INode> inherited in b.Child.GetChildrenWithContext(ref ctx, b.Context))
                    if (inherited.Child is IGroupedNode grouped && names.Add(grouped.Name))
                        children.Add(inherited);
        }
        finally
        {
            Exit(this);
        }
        return children;
    }

    /// <summary>
    /// Reads named entries from first on until stop accepts a token (handed back as terminator).
    /// </summary>
    internal void Parse(ref Context ctx, Tokenizer tok, Token first, StopRule stop, out Token terminator)
    {
        // Tokens already taken from the tokenizer but not yet used wait in pending, starting with
        // first.
        var pending = new Queue<Token>([first]);
        while (true)
        {
            Token t = Next(tok, pending, true);
            if (stop(t.Type))
            {
                terminator = t;
                return;
            }
            // EOF that the stop rule does not accept means an unclosed group. The error is added
            // and the group still ends at EOF.
            if (t.Type == TokenType.EOF)
            {
                ReportUnexpected(ref ctx, tok, t, ", expected '}'");
                terminator = t;
                return;
            }
            // Separators between entries are skipped without an error.
            if (t.Type is TokenType.Semicolon or TokenType.Comma)
                continue;
            if (t.Type is not (TokenType.Identifier or TokenType.String))
            {
                ReportUnexpected(ref ctx, tok, t);
                continue;
            }
            Token? out1 = null, out2 = null;
            INode? node = null;
            Token n = Next(tok, pending, true);
            // When there is no ':', this zero-length empty token right after the name is what gets
            // passed on as colon.
            Token colon = new(TokenType.Empty, t.End, 0);
            InheritanceListNode? inheritance = null;
            if (n.Type == TokenType.Equals)
            {
                n = Next(tok, pending);
                // After '=', a '&' makes a reference entry and other value tokens make a field. A
                // '{' or '[' leaves node null and falls into the group/list branch below, so "Name
                // = { }" is also a group.
                if (n.Type == TokenType.Reference)
                    node = new GroupedReferenceNode(ref ctx, tok, this, t, n, stop, out out1, out out2);
                else if (n.Type is not (TokenType.Newline or TokenType.EOF or TokenType.Semicolon or TokenType.Comma or TokenType.OpenBrace or TokenType.OpenBracket) && !stop(n.Type))
                    node = new GroupedFieldNode(ref ctx, tok, this, t, n, stop, out out1, out out2);
            }
            else if (n.Type == TokenType.Colon)
            {
                colon = n;
                // The inheritance list reads up to the '{' or '[' that ends it and returns that
                // token in n. If it stops at EOF instead, the error below expects '{' or '['.
                inheritance = new InheritanceListNode(ref ctx, tok, this, out n);
            }
            else if (n.Type is TokenType.Semicolon or TokenType.Comma)
                node = new GroupedVoidNode(this, t, n, tok);
            // Both "Name {" and the cases after '=' or ':' reach this branch. A group or list
            // written without a colon gets an empty inheritance list.
            if (node is null && n.Type is TokenType.OpenBrace or TokenType.OpenBracket)
            {
                inheritance ??= new InheritanceListNode(this);
                node = n.Type == TokenType.OpenBrace
                    ? new GroupedGroupNode(ref ctx, tok, this, t, colon, inheritance, n, out out1, out out2)
                    : new GroupedListNode(ref ctx, tok, this, t, colon, inheritance, n, out out1, out out2);
            }
            if (node is null)
            {
                ReportUnexpected(ref ctx, tok, n, $" after '{t.GetText(tok.Source)}', expected " + (inheritance is null ? "'=', ':', '{', '[' or ';'" : "'{' or '['"));
                // The unexpected token is queued again, unless it is an error or unknown token, so
                // it can start the next entry or meet the stop rule. For example, "A B = 1"
                // reports B and then reads "B = 1".
                if (n.Type is not (TokenType.Error or TokenType.Unknown))
                    pending.Enqueue(n);
                continue;
            }
            _children.AddParsed(node);
            // The tokens the child gave back are put into pending, so a closing token the child
            // stopped at still ends this group.
            HandBack(pending, out1, out2);
        }
    }
}
