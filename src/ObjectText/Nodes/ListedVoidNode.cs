/*
 * Parses a list entry made of the token stored as its name plus an ending, and decides how that
 * entry ends. After the name it reads at most one insignificant token and then a terminator. The
 * final token is either handed back to the list through the out parameters or kept as this node's
 * terminator.
 */
using ObjectText.Misc;
using System;

namespace ObjectText.Nodes;

public class ListedVoidNode : VoidNode, IListedNodeEx
{
    private Token _terminator;

    public new ListNode Parent { get; private set; }

    internal ListedVoidNode(ref Context ctx, Tokenizer tok, ListNode parent, Token questionMark, StopRule parentStop, out Token? out1, out Token? out2)
        : base(parent)
    {
        Parent = parent;

        NameToken = questionMark;

        Token tokenInsignificant;
        Token terminator;

        Token next = tok.Read();
        if (next.IsInsignificant())
        {
            tokenInsignificant = next;

            terminator = tok.Read();
            // Accepted endings are a semicolon, a comma, EOF, a newline or a token the parent list
            // stops on. Anything else is reported as an error and skipped by reading one more
            // token, which then becomes the terminator without being checked.
            if (terminator.Type != TokenType.Semicolon && terminator.Type != TokenType.Comma &&
                terminator.Type != TokenType.EOF && !parentStop(terminator.Type) && terminator.Type != TokenType.Newline)
            {
                ctx.AddError(this, "Unexpected " + (terminator.Type == TokenType.EOF ? "EOF" : "'" + terminator.GetText(tok.Source) + "'") + '.');
                terminator = tok.Read();
            }
        }
        else
        {
            // With no insignificant token, the next token is taken directly as the terminator,
            // with no check on its type.
            tokenInsignificant = Token.Empty;
            terminator = next;
        }
        TotalToken = new Token(TokenType.Empty, questionMark.Start, terminator.End - questionMark.Start);

        if (parentStop(terminator.Type))
        {
            out1 = tokenInsignificant;
            out2 = terminator;
            _terminator = Token.Empty;
        }
        else if (terminator.Type == TokenType.EOF || terminator.Type == TokenType.Newline)
        {
            out1 = tokenInsignificant;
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
