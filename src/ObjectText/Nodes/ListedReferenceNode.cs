/*
 * Parses a reference entry in a list. The ampersand token is stored as the name, and one optional
 * insignificant token after it is skipped. The rest is parsed as a reference, which is queued with
 * the file root for later resolution. How the entry ends decides which tokens go back to the list
 * through the out parameters.
 */
using ObjectText.Misc;
using System;

namespace ObjectText.Nodes;

public class ListedReferenceNode : ReferenceNode, IListedNodeEx
{
    private Token _terminator;

    public new ListNode Parent { get; private set; }

    internal ListedReferenceNode(ref Context ctx, Tokenizer tok, ListNode parent, Token ampersand, StopRule parentStop, out Token? out1, out Token? out2)
        : base(parent)
    {
        Parent = parent;

        NameToken = ampersand;

        Token next = tok.Read();
        Parse(ref ctx, tok, next.IsInsignificant() ? tok.Read() : next, parentStop, out Token tokenInsignificant2, out Token terminator);
        TotalToken = new Token(TokenType.Empty, ampersand.Start, terminator.End - ampersand.Start);
        // The reference is queued only when a file root is reachable; without one it is not
        // registered.
        FileRoot?.RegisterUnresolvedReference(this);

        if (parentStop(terminator.Type))
        {
            out1 = tokenInsignificant2;
            out2 = terminator;
            _terminator = Token.Empty;
        }
        else if (tokenInsignificant2.Type == TokenType.EOF || tokenInsignificant2.Type == TokenType.Newline)
        {
            out1 = tokenInsignificant2;
            out2 = null;
            _terminator = Token.Empty;
        }
        else
        {
            out1 = null;
            out2 = null;
            _terminator = terminator;
        }
    }

    internal override void SetParent(ParentNode parent)
    {
        base.SetParent(parent);
        // Keeps the narrowed Parent in step with the base parent when the node moves. The cast
        // throws for a parent that is not a list node.
        Parent = (ListNode)parent;
    }

    bool IListedNodeEx.HasTerminator
    {
        get => HasTerminator;
        set => HasTerminator = value;
    }

    internal bool HasTerminator
    {
        get => _terminator.Type != TokenType.Empty;
        set
        {
            if (value != (_terminator.Type != TokenType.Empty))
            {
                _terminator = value ? new Token(TokenType.Comma, _terminator.Start, _terminator.Length) : new Token(TokenType.Empty, _terminator.Start, _terminator.Length);
            }
        }
    }
}
