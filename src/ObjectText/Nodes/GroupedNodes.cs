using ObjectText.Misc;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes;

public delegate bool StopRule(TokenType token);

// Inherits class in the hope that this type can serve as parent node to other nodes in the future.
// But currently, all unit nodes are contained inside custom nodes.
public class GroupedGroupNode : GroupNodeEx, IGroupedNodeEx
{
    private readonly string _name;
    public string Name => _name;
    public new GroupNode Parent { get; private set; }

    /// <summary>
    /// After the base call, reads at most two tokens: one optional whitespace or comment token,
    /// then a possible terminator. A semicolon or comma is kept as this node's terminator. Anything
    /// else is handed back through out1 and out2, because it belongs to whatever follows.
    /// </summary>
    internal GroupedGroupNode(ref Context ctx, Tokenizer tok, GroupNode parent, Token name, Token colon, InheritanceListNode? inheritanceList, Token beginBracket, out Token? out1, out Token? out2)
        : base(ref ctx, tok, parent, colon, inheritanceList)
    {
        Parent = parent;
        _name = name.GetText(tok.Source);
        NameToken = name;
        Token token = tok.Read();
        Token insignificant1;
        // Only one insignificant token is skipped. Whitespace followed by a comment leaves the
        // comment as the candidate, so no terminator is found and both tokens go back to the
        // caller.
        if (token.IsInsignificant())
        {
            insignificant1 = token;
            token = tok.Read();
        }
        else
        {
            insignificant1 = Token.Empty;
        }
        // Spans from the name to the end of the terminator when one is kept, otherwise to the start
        // of the first token handed back. For example, a name starting at 10 and an end at 25 gives length 15.
        int spanEnd = (token.Type == TokenType.Semicolon || token.Type == TokenType.Comma) ? token.End
            : (insignificant1.Type != TokenType.Empty ? insignificant1.Start : token.Start);
        TotalToken = new Token(TokenType.Empty, name.Start, spanEnd - name.Start);

        if (token.Type == TokenType.Semicolon || token.Type == TokenType.Comma)
        {
            // Both outs null tell the caller the trailing tokens were consumed here.
            out1 = null;
            out2 = null;
            _terminator = token;
        }
        else
        {
            // insignificant1 may be Token.Empty when nothing was skipped.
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
            // A fresh context, used only to resolve the final targets during teardown.
            var ctx = new Context(0);
            // If this node loses parent, it indicates the node was removed.
            // Unregister all references by this node and below, recursively.
            // Remove this reference as unresolved reference in its file.
            foreach (var child in LocalChildren)
            {
                // A removed reference must leave its target's ReferencedByNodes and its file's
                // unresolved list, or both would keep pointing at a detached node.
                if (child is ReferenceNode r2)
                {
                    r2.FindFinalTarget(ref ctx)?.RemoveReferencedBy(r2);
                    r2.FileRoot?.RemoveUnresolvedReference(r2);
                }
                else if (child is ParentNode p2)
                {
                    // Recurses, so references at any depth below are unregistered.
                    p2.SetParent(null);
                }
            }
        }

        // Cleanup runs before the base call, while this node is still attached.
        base.SetParent(parent);
        // The null-forgiving cast lets a null parent through on detach.
        Parent = (GroupNode?)parent!;
    }

    bool IGroupedNodeEx.HasTerminator { get => HasTerminator; set => HasTerminator = value; }
    internal bool HasTerminator
    {
        get => _terminator.Type != TokenType.Empty;
        set
        {
            // Changes only when the flag actually flips, and keeps the old start and length.
            // Setting true on a comma terminator leaves it a comma. Setting true on an empty one
            // creates a semicolon at the empty token's span.
            if (value != (_terminator.Type != TokenType.Empty))
            {
                _terminator = value ? new Token(TokenType.Semicolon, _terminator.Start, _terminator.Length) : new Token(TokenType.Empty, _terminator.Start, _terminator.Length);
            }
        }
    }
}
/// <summary>
/// Same parsing, teardown and terminator rules as GroupedGroupNode, for a named list.
/// </summary>
public class GroupedListNode : ListNodeEx, IGroupedNodeEx
{
    private readonly string _name;
    public string Name => _name;
    public new GroupNode Parent { get; private set; }

    internal GroupedListNode(ref Context ctx, Tokenizer tok, GroupNode parent, Token name, Token colon, InheritanceListNode? inheritanceList, Token beginBracket, out Token? out1, out Token? out2)
        : base(ref ctx, tok, parent, colon, inheritanceList)
    {
        Parent = parent;
        _name = name.GetText(tok.Source);
        NameToken = name;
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
        // Measured from the name to the end of the terminator when one is kept, otherwise to the
        // start of the first token handed back.
        int spanEnd = (token.Type == TokenType.Semicolon || token.Type == TokenType.Comma) ? token.End
            : (insignificant1.Type != TokenType.Empty ? insignificant1.Start : token.Start);
        TotalToken = new Token(TokenType.Empty, name.Start, spanEnd - name.Start);

        if (token.Type == TokenType.Semicolon || token.Type == TokenType.Comma)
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
        Parent = (GroupNode?)parent!;
    }

    bool IGroupedNodeEx.HasTerminator { get => HasTerminator; set => HasTerminator = value; }
    internal bool HasTerminator
    {
        get => _terminator.Type != TokenType.Empty;
        set
        {
            if (value != (_terminator.Type != TokenType.Empty))
            {
                // Named nodes regain a semicolon here, unlike listed nodes, which regain a comma.
                _terminator = value ? new Token(TokenType.Semicolon, _terminator.Start, _terminator.Length) : new Token(TokenType.Empty, _terminator.Start, _terminator.Length);
            }
        }
    }
}
