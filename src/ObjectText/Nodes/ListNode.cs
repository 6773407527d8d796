/*
 * Keeps a list's unnamed entries and answers index lookups over them. Every lookup, count and
 * IndexOf goes through the base GetChildrenWithContext, and GetChildrenWithContextImpl builds that
 * list: first the entries of each base that is a ListNode, then the local entries. Parse reads
 * tokens through a pending queue. It dispatches on each token's type to a listed-node constructor
 * and queues the tokens that child hands back, so they are read before new ones. ListNodeEx owns
 * an inheritance list and parses its body up to ']' in its constructor.
 */
using ObjectText.Misc;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes;

/// <summary>
/// A node of unnamed entries, "[ a, b, { ... }, [ ... ] ]", reached by index. A list that
/// inherits starts with the entries of its bases, then its own.
/// </summary>
public abstract class ListNode : ParentNode
{
    /// <summary>
    /// Local entries only, in source order; with this node as owner, text added through the
    /// collection is parsed by this node's Parse.
    /// </summary>
    private readonly OTChildCollection<IListedNode> _children;

    internal ListNode(ParentNode parent)
        : base(parent)
    {
        _children = new(this);
    }

    public new OTChildCollection<IListedNode> LocalChildren => _children;
    protected override OTChildCollection GetLocalChildrenCollection() => _children;

    /// <summary>
    /// Null means GetChildrenWithContextImpl yields only local entries; ListNodeEx returns its
    /// inheritance list.
    /// </summary>
    protected virtual InheritanceListNode? GetInheritanceList() => null;
    internal InheritanceListNode? Inheritance => GetInheritanceList();

    /// <summary>Turns an entry into an empty list in its parent.</summary>
    public static ListNode? Replace(ref Context ctx, INode oldNode)
        => GroupNode.ReplaceWith(ref ctx, oldNode, " []", "[]") as ListNode;

    public new List<ChildWithContext<IListedNode>> GetChildrenWithContext(ref Context ctx, InheritanceContext? currentContext)
        => base.GetChildrenWithContext(ref ctx, currentContext).ConvertAll(c => new ChildWithContext<IListedNode>((IListedNode)c.Child, c.Context));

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
        childInfo = default;
        // Only integer names can match: "2" finds the third combined entry, while "x" or "-1"
        // return false with a default childInfo.
        return int.TryParse(name, out int index) && TryGetNode(ref ctx, index, currentContext, out childInfo);
    }

    public override bool TryGetNode(ref Context ctx, int index, InheritanceContext? currentContext, out ChildWithContext<INode> childInfo)
    {
        // Indexes count inherited entries first: with a base of two entries and one local entry,
        // index 2 is the local one.
        List<ChildWithContext<INode>> children = base.GetChildrenWithContext(ref ctx, currentContext);
        // An out-of-range index gives the default struct, whose null Child makes the result false.
        childInfo = index >= 0 && index < children.Count ? children[index] : default;
        return childInfo.Child is not null;
    }

    public override int GetCount(ref Context ctx, InheritanceContext? currentContext = null)
        => base.GetChildrenWithContext(ref ctx, currentContext).Count;

    /// <summary>
    /// Entries have no names; Node.TryGetName uses IndexOf for them instead.
    /// </summary>
    public override string? NameOf(ref Context ctx, INode node, InheritanceContext? currentContext = null)
        => null;

    /// <summary>
    /// Matches by reference over the combined list, so an inherited entry is found at its position
    /// after the bases; -1 when absent.
    /// </summary>
    public override int IndexOf(ref Context ctx, INode node, InheritanceContext? currentContext = null)
        => base.GetChildrenWithContext(ref ctx, currentContext).FindIndex(c => ReferenceEquals(c.Child, node));

    protected override List<INode> GetChildrenImpl(ref Context ctx, InheritanceContext? currentContext)
        => base.GetChildrenWithContext(ref ctx, currentContext).ConvertAll(c => c.Child);

    protected override List<ChildWithContext<INode>> GetChildrenWithContextImpl(ref Context ctx, InheritanceContext? currentContext)
    {
        var children = new List<ChildWithContext<INode>>();
        // The busy mark stops a list that inherits from itself, directly or through a chain, from
        // recursing forever; a nested visit adds only its own local entries.
        if (Inheritance is { } list && !Busy(this))
        {
            Enter(this);
            try
            {
                // Bases that are not lists are skipped; each base's entries keep the context that
                // base was reached in.
                foreach (ChildWithContext<ParentNode> b in list.GetBases(ref ctx, currentContext))
                    if (b.Child is ListNode)
                        children.AddRange(b.Child.GetChildrenWithContext(ref ctx, b.Context));
            }
            finally
            {
                Exit(this);
            }
        }
        // Local entries come after all inherited ones and carry the caller's context.
        foreach (IListedNode child in _children)
            children.Add(new(child, currentContext));
        return children;
    }

    /// <summary>
    /// Reads unnamed entries from first on until stop accepts a token (handed back as terminator).
    /// </summary>
    internal void Parse(ref Context ctx, Tokenizer tok, Token first, StopRule stop, out Token terminator)
    {
        // The first token is queued so it is read like any handed-back token before the tokenizer
        // is read again.
        var pending = new Queue<Token>([first]);
        while (true)
        {
            Token t = Next(tok, pending, true);
            // The stop rule is checked before the EOF case, so a rule that accepts EOF ends
            // reading without an error.
            if (stop(t.Type))
            {
                terminator = t;
                return;
            }
            Token? out1 = null, out2 = null;
            INode? node = null;
            // Without a ':' the nested node gets an empty, zero-length token at the entry's start.
            Token colon = new(TokenType.Empty, t.Start, 0);
            InheritanceListNode? inheritance = null;
            switch (t.Type)
            {
                case TokenType.EOF:
                    ReportUnexpected(ref ctx, tok, t, ", expected ']'");
                    terminator = t;
                    return;
                // Separators are skipped, so repeated commas or semicolons make no empty entries.
                case TokenType.Semicolon or TokenType.Comma:
                    continue;
                case TokenType.Reference:
                    node = new ListedReferenceNode(ref ctx, tok, this, t, stop, out out1, out out2);
                    break;
                case TokenType.Questionmark:
                    node = new ListedVoidNode(ref ctx, tok, this, t, stop, out out1, out out2);
                    break;
                case TokenType.Identifier or TokenType.String or TokenType.OpenParenthesis:
                    node = new ListedFieldNode(ref ctx, tok, this, t, stop, out out1, out out2);
                    break;
                case TokenType.Colon:
                    colon = t;
                    // After ':' the bases are parsed and t becomes the token after them, which
                    // should open the entry's body.
                    inheritance = new InheritanceListNode(ref ctx, tok, this, out t);
                    break;
            }
            if (node is null && t.Type is TokenType.OpenBrace or TokenType.OpenBracket)
            {
                // A body written without ':' still gets an inheritance list, so nested nodes
                // always have one.
                inheritance ??= new InheritanceListNode(this);
                node = t.Type == TokenType.OpenBrace
                    ? new ListedGroupNode(ref ctx, tok, this, colon, inheritance, t, out out1, out out2)
                    : new ListedListNode(ref ctx, tok, this, colon, inheritance, t, out out1, out out2);
            }
            if (node is null)
            {
                ReportUnexpected(ref ctx, tok, t, inheritance is null ? "" : ", expected '{' or '['");
                // The token that should have been '{' or '[' is read again as a new entry, so ":
                // &A b" reports b, then parses it as a field. Without a preceding inheritance list
                // the token is dropped, which keeps the loop from repeating it.
                if (inheritance is not null)
                    pending.Enqueue(t);
                continue;
            }
            // AddParsed appends without raising CountChanged.
            _children.AddParsed(node);
            // Tokens a child read past, such as a terminator for this list, are read again before
            // new tokens.
            HandBack(pending, out1, out2);
        }
    }
}

/// <summary>Body of a list that may inherit ("Name : &amp;A [ ... ]"); see GroupNodeEx.</summary>
public abstract class ListNodeEx : ListNode
{
    /// <summary>
    /// The ':' token, or an empty token when the body was written without bases.
    /// </summary>
    private Token _colon;
    private protected Token _terminator;
    private protected Token _insignificant1;

    private readonly InheritanceListNode _inheritanceList;
    public InheritanceListNode InheritanceList => _inheritanceList;

    internal ListNodeEx(ref Context ctx, Tokenizer tok, ParentNode parent, Token colon, InheritanceListNode inheritanceList)
        : base(parent)
    {
        _colon = colon;
        _inheritanceList = inheritanceList;
        // The list may have been created with the enclosing node as owner, so it is moved under
        // this body before anything uses it.
        inheritanceList.SetParent(this);
        // Subscribed before parsing, so the colon is kept in step with bases added at any later
        // time.
        inheritanceList.LocalChildren.CountChanged += OnInheritanceListCountChanged;
        Token first = tok.Read();
        // The ']' that ends the body is dropped.
        Parse(ref ctx, tok, first.IsInsignificant() ? tok.Read() : first, BodyStopRule, out _);
    }

    protected sealed override InheritanceListNode GetInheritanceList() => _inheritanceList;

    /// <summary>
    /// EOF is not accepted, so an unclosed body ends in Parse's EOF case with "expected ']'".
    /// </summary>
    private static bool BodyStopRule(TokenType type) => type == TokenType.CloseBracket;

    private void OnInheritanceListCountChanged(ref Context ctx, object? sender, EventArgs e)
    {
        // Once a body written without ':' gains a base, its empty colon token becomes a Colon over
        // the same span.
        if (_colon.Type == TokenType.Empty && _inheritanceList.GetCount(ref ctx) > 0)
            _colon = new Token(TokenType.Colon, _colon.Start, _colon.Length);
    }
}
