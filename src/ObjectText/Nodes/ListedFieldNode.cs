/*
 * Parses a named field that sits as an entry of a list node and records how the entry ends. Tokens
 * that end the list, or a final EOF or newline, go back through the out parameters for the list to
 * consume. Any other terminator stays with this entry and backs HasTerminator.
 */
using ObjectText.Misc;

namespace ObjectText.Nodes;

public class ListedFieldNode : FieldNode, IListedNodeEx
{
    private Token _insignificant1;
    private Token _terminator;

    public new ListNode Parent { get; private set; }

    internal ListedFieldNode(ref Context ctx, Tokenizer tok, ListNode parent, Token init, StopRule parentStop, out Token? out1, out Token? out2)
        : base(parent)
    {
        Parent = parent;

        NameToken = init;
        Parse(ref ctx, tok, init, parentStop, true, out Token insignificant, out Token terminator);
        // The span runs from the name token to the end of the terminator, so it covers the
        // terminator even when that token goes back to the list.
        TotalToken = new Token(TokenType.Empty, init.Start, terminator.End - init.Start);

        if (parentStop(terminator.Type))
        {
            out1 = insignificant;
            out2 = terminator;
            _insignificant1 = Token.Empty;
            _terminator = Token.Empty;
        }
        else if (terminator.Type == TokenType.EOF || terminator.Type == TokenType.Newline)
        {
            out1 = terminator;
            out2 = null;
            _insignificant1 = Token.Empty;
            _terminator = Token.Empty;
        }
        else
        {
            out1 = null;
            out2 = null;
            _insignificant1 = insignificant;
            _terminator = terminator;
        }
    }

    internal override void SetParent(ParentNode parent)
    {
        base.SetParent(parent);
        // Moving the node must refresh the narrowed Parent. The cast throws if the new parent is
        // not a list node.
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
