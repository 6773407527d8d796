/*
 * Parses one reference entry of an inheritance list and decides whether the tokens that end it
 * belong to the entry or go back to the list. Its output-context hook records the list's parent as
 * the inheritor of the referenced target node.
 */
using ObjectText.Misc;
using System;

namespace ObjectText.Nodes;

public class InheritanceReferenceNode : ReferenceNode
{
    private Token _insignificant1;
    private Token _terminator;

    public InheritanceListNode Parent { get; }

    internal InheritanceReferenceNode(ref Context ctx, Tokenizer tok, InheritanceListNode parent, Token init, StopRule parentStop, out Token? out1, out Token? out2)
        : base(parent)
    {
        Parent = parent;

        NameToken = init;
        Parse(ref ctx, tok, init, parentStop, out Token insignificant, out Token terminator);
        TotalToken = new Token(TokenType.Empty, init.Start, terminator.End - init.Start);

        // A token the list stops on goes back with the insignificant token before it. EOF or a
        // newline goes back alone. Any other terminator stays with this node.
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

    protected override ParentNode? GetFindRoot()
    {
        // Name lookup starts at the parent of the list's owner, not inside the owner.
        return Parent.Parent?.Parent;
    }

    internal bool HasTerminator
    {
        get => _terminator.Type != TokenType.Empty;
        set
        {
            if (value != (_terminator.Type != TokenType.Empty))
            {
                // Toggling keeps the old span. Turning the terminator on makes it a comma token.
                _terminator = value ? new Token(TokenType.Comma, _terminator.Start, _terminator.Length) : new Token(TokenType.Empty, _terminator.Start, _terminator.Length);
            }
        }
    }

    protected override void ModifyOutputContext(INode targetNode, ref InheritanceContext? context)
    {
        InheritanceContext.RecordInheritance(context, targetNode, Parent.Parent!, out context);
    }
}
