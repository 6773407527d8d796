using ObjectText.Misc;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes;

// Inherits class in the hope that this type can serve as parent node to other nodes in the future.
// But currently, all unit nodes are contained inside custom nodes.

public class ListedGroupNode : GroupNodeEx, IListedNodeEx
{
    public new ListNode Parent { get; private set; }
    /// <summary>
    /// An unnamed entry in a list. It follows the same two-token lookahead as the named nodes.
    /// </summary>
    internal ListedGroupNode(ref Context ctx, Tokenizer tok, ListNode parent, Token colon, InheritanceListNode? inheritanceList, Token beginBrace, out Token? out1, out Token? out2)
        : base(ref ctx, tok, parent, colon, inheritanceList)
    {
        Parent = parent;
        // There is no name, so the opening brace becomes NameToken, and TotalToken starts there.
        NameToken = beginBrace;
        Token token = tok.Read();
        Token insignificant1;
        if (token.IsInsignificant())
        {
            insignificant1 = token;
            token = tok.Read();
        }
        else
        {
            insignificant1 = Token.Empty;
        }
        // Ends with the terminator when one is kept, otherwise before the first token handed back.
        int spanEnd = (token.Type == TokenType.Comma || token.Type == TokenType.Semicolon) ? token.End
            : (insignificant1.Type != TokenType.Empty ? insignificant1.Start : token.Start);
        TotalToken = new Token(TokenType.Empty, beginBrace.Start, spanEnd - beginBrace.Start);

        // List entries accept either a comma or a semicolon as terminator.
        if (token.Type == TokenType.Comma || token.Type == TokenType.Semicolon)
        {
            out1 = null;
            out2 = null;
            _terminator = token;
        }
        else
        {
            out1 = insignificant1;
            out2 = token;
            _terminator = Token.Empty;
        }
    }

    // Is called by parent grouped children and this.
    internal override void SetParent(ParentNode? parent)
    {
        if (parent is null)
        {
            var ctx = new Context(0);
            // If this node loses parent, it indicates the node was removed.
            // Unregister all references by this node and below, recursively.
            // Remove this reference as unresolved reference in its file.
            foreach (var child in LocalChildren)
            {
                if (child is ReferenceNode r2)
                {
                    // Same teardown as the named nodes: unlink each reference child from its
                    // target and its file before detaching.
                    r2.FindFinalTarget(ref ctx)?.RemoveReferencedBy(r2);
                    r2.FileRoot?.RemoveUnresolvedReference(r2);
                }
                else if (child is ParentNode p2)
                {
                    p2.SetParent(null);
                }
            }
        }

        base.SetParent(parent);
        Parent = (ListNode?)parent!;
    }

    bool IListedNodeEx.HasTerminator { get => HasTerminator; set => HasTerminator = value; }
    internal bool HasTerminator
    {
        get => _terminator.Type != TokenType.Empty;
        set
        {
            if (value != (_terminator.Type != TokenType.Empty))
            {
                // Listed nodes regain a comma, not a semicolon, when a terminator is switched on.
                _terminator = value ? new Token(TokenType.Comma, _terminator.Start, _terminator.Length) : new Token(TokenType.Empty, _terminator.Start, _terminator.Length);
            }
        }
    }
}

public class ListedListNode : ListNodeEx, IListedNodeEx
{
    public new ListNode Parent { get; private set; }
    /// <summary>
    /// Like ListedGroupNode, but it also remembers the whitespace or comment that came before its
    /// terminator.
    /// </summary>
    internal ListedListNode(ref Context ctx, Tokenizer tok, ListNode parent, Token colon, InheritanceListNode? inheritanceList, Token beginBracket, out Token? out1, out Token? out2)
        : base(ref ctx, tok, parent, colon, inheritanceList)
    {
        Parent = parent;
        NameToken = beginBracket;
        Token token = tok.Read();
        Token insignificant1;
        if (token.IsInsignificant())
        {
            insignificant1 = token;
            token = tok.Read();
        }
        else
        {
            insignificant1 = Token.Empty;
        }
        // Ends with the terminator when one is kept, otherwise before the first token handed back.
        int spanEnd = (token.Type == TokenType.Comma || token.Type == TokenType.Semicolon) ? token.End
            : (insignificant1.Type != TokenType.Empty ? insignificant1.Start : token.Start);
        TotalToken = new Token(TokenType.Empty, beginBracket.Start, spanEnd - beginBracket.Start);

        if (token.Type == TokenType.Comma || token.Type == TokenType.Semicolon)
        {
            out1 = null;
            out2 = null;
            // Only this class keeps the skipped token, and only when a terminator follows.
            // Otherwise the token goes to the caller and the field stays empty.
            _insignificant1 = insignificant1;
            _terminator = token;
        }
        else
        {
            out1 = insignificant1;
            out2 = token;
            _insignificant1 = Token.Empty;
            _terminator = Token.Empty;
        }
    }

    // Is called by parent grouped children and this.
    internal override void SetParent(ParentNode? parent)
    {
        if (parent is null)
        {
            var ctx = new Context(0);
            // If this node loses parent, it indicates the node was removed.
            // Unregister all references by this node and below, recursively.
            // Remove this reference as unresolved reference in its file.
            foreach (var child in LocalChildren)
            {
                if (child is ReferenceNode r2)
                {
                    r2.FindFinalTarget(ref ctx)?.RemoveReferencedBy(r2);
                    r2.FileRoot?.RemoveUnresolvedReference(r2);
                }
                else if (child is ParentNode p2)
                {
                    p2.SetParent(null);
                }
            }
        }

        base.SetParent(parent);
        Parent = (ListNode?)parent!;
    }

    bool IListedNodeEx.HasTerminator { get => HasTerminator; set => HasTerminator = value; }
    internal bool HasTerminator
    {
        get => _terminator.Type != TokenType.Empty;
        set
        {
            if (value != (_terminator.Type != TokenType.Empty))
            {
                // Regains a comma at the old span, matching list separators.
                _terminator = value ? new Token(TokenType.Comma, _terminator.Start, _terminator.Length) : new Token(TokenType.Empty, _terminator.Start, _terminator.Length);
            }
        }
    }
}
