/*
 * Parses a braced group body that follows an optional colon and inheritance list, and takes
 * ownership of that list. The constructor reads the opening token, skipping one insignificant
 * token before it. It then parses children with a stop rule that matches only a close brace.
 */
using ObjectText.Misc;
using System;

namespace ObjectText.Nodes;

public abstract class GroupNodeEx : GroupNode
{
    private Token _colon;
    private protected Token _terminator;

    private readonly InheritanceListNode _inheritanceList;
    public InheritanceListNode InheritanceList => _inheritanceList;

    internal GroupNodeEx(ref Context ctx, Tokenizer tok, ParentNode parent, Token colon, InheritanceListNode inheritanceList)
        : base(parent)
    {
        _colon = colon;

        _inheritanceList = inheritanceList;
        inheritanceList.SetParent(this);
        // Subscribing here lets an empty colon placeholder become a real colon token, keeping its
        // span, once entries appear in a list that started empty.
        inheritanceList.LocalChildren.CountChanged += OnInheritanceListCountChanged;

        Token tokenBrace = tok.Read();
        if (tokenBrace.IsInsignificant())
        {
            Token tokenBrace2 = tok.Read();
            Parse(ref ctx, tok, tokenBrace2, BodyStopRule, out _);
        }
        else
        {
            Parse(ref ctx, tok, tokenBrace, BodyStopRule, out _);
        }
    }

    protected sealed override InheritanceListNode GetInheritanceList() => _inheritanceList;


    private static bool BodyStopRule(TokenType type) => type == TokenType.CloseBrace;

    private void OnInheritanceListCountChanged(ref Context ctx, object? sender, EventArgs e)
    {
        if (_colon.Type == TokenType.Empty && _inheritanceList.GetCount(ref ctx) > 0)
        {
            _colon = new Token(TokenType.Colon, _colon.Start, _colon.Length);
        }
    }
}
