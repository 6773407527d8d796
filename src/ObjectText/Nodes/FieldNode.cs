/*
 * Parses the text of one value from the token stream. It keeps the raw span, the text (deformatted
 * when it starts as a string) and each '&' directly followed by an identifier as a
 * MathReferenceNode. GroupedFieldNode adds the name and decides what happens to the token that
 * ended the value. When the parent stops at that token, or it is a line break or EOF, it goes back
 * to the parent through out1/out2. A ';' or ',' stays with the field.
 */
using ObjectText.Misc;

namespace ObjectText.Nodes;

/// <summary>
/// A value: a word, a number, a "quoted string" or a math expression whose "(&amp;path)" parts are
/// MathReferenceNodes.
/// </summary>
public abstract class FieldNode : Node
{
    private List<MathReferenceNode>? _mathReferences;

    public string Value { get; private set; } = "";
    public Token ValueToken { get; private set; }
    public IReadOnlyList<MathReferenceNode> MathReferences => _mathReferences ?? [];

    internal FieldNode(ParentNode parent)
        : base(parent) { }

    /// <summary>
    /// Reads the value from init on. It ends at a line break, the end of the file, a token the
    /// parent stops at, or a ';' or ',' outside parentheses; that token comes back as terminator,
    /// and the whitespace or comment right before it as insignificant.
    /// </summary>
    internal void Parse(ref Context ctx, Tokenizer tok, Token init, StopRule parentStop, bool listed, out Token insignificant, out Token terminator)
    {
        // depth counts open parentheses and never drops below 0, so a stray ')' cannot make a
        // later ';' look nested.
        int depth = 0;
        Token last = init, t = init, ampersand = Token.Empty;
        var references = new List<(Token Ampersand, Token Path)>();
        insignificant = Token.Empty;
        while (true)
        {
            switch (t.Type)
            {
                case TokenType.OpenParenthesis: depth++; break;
                case TokenType.CloseParenthesis: depth = Math.Max(0, depth - 1); break;
                case TokenType.Reference: ampersand = t; break;
                // Insignificant tokens are skipped before each new t, so "& x" with whitespace
                // between still pairs the ampersand with x.
                case TokenType.Identifier when ampersand.Type == TokenType.Reference:
                    references.Add((ampersand, t));
                    break;
                case TokenType.Identifier or TokenType.String or TokenType.Colon or TokenType.Questionmark or TokenType.Comma or TokenType.Semicolon: break;
                // Tokens such as '{' or '=' are reported but stay inside the value, and reading
                // goes on to the terminator.
                default:
                    ReportUnexpected(ref ctx, tok, t, listed ? " in a list entry" : " in a value");
                    break;
            }
            if (t.Type != TokenType.Reference)
                ampersand = Token.Empty;
            last = t;
            // Only the first insignificant token after a value token is kept as insignificant; any
            // further ones are skipped.
            insignificant = Token.Empty;
            t = tok.Read();
            if (t.IsInsignificant())
            {
                insignificant = t;
                t = tok.Read();
            }
            while (t.IsInsignificant())
                t = tok.Read();
            // A ';' or ',' inside parentheses stays part of the value. For example, "f(a, b)"
            // reads through ')' and stops at the line break.
            if (t.Type is TokenType.Newline or TokenType.EOF || parentStop(t.Type) || depth == 0 && t.Type is TokenType.Semicolon or TokenType.Comma)
                break;
        }
        terminator = t;
        // The span runs from init to the end of the last value token, so the terminator and the
        // whitespace before it are excluded.
        ValueToken = new Token(TokenType.Empty, init.Start, last.End - init.Start);
        string text = ValueToken.GetText(tok.Source);
        try
        {
            // Text starting with a String token goes through StringTools.DeformatString. If that
            // throws, the raw text is kept and an error spanning the value is added.
            Value = init.Type == TokenType.String ? StringTools.DeformatString(text)! : text;
        }
        catch (Exception e) when (e is ArgumentException or FormatException)
        {
            Value = text;
            ctx.AddError(this, e.Message, ValueToken);
        }
        // References are built only after ValueToken is set; each gets the value's start offset
        // and the source text.
        foreach ((Token a, Token path) in references)
            (_mathReferences ??= []).Add(new MathReferenceNode(this, init.Start, a, path, tok.Source));
    }

    internal override void SetParent(ParentNode? parent)
    {
        // When the field is taken out of the tree (null parent), each of its math references is
        // detached first.
        if (parent is null && _mathReferences is not null)
            foreach (MathReferenceNode reference in _mathReferences)
                reference.SetParent(null);
        base.SetParent(parent);
    }
}

/// <summary>"Name = value", with the same terminator rules as ListedFieldNode.</summary>
public class GroupedFieldNode : FieldNode, IGroupedNodeEx
{
    private Token _insignificant1;
    private Token _terminator;

    public string Name { get; }
    public new GroupNode Parent { get; private set; }

    internal GroupedFieldNode(ref Context ctx, Tokenizer tok, GroupNode parent, Token name, Token init, StopRule parentStop, out Token? out1, out Token? out2)
        : base(parent)
    {
        Parent = parent;
        Name = name.GetText(tok.Source);
        NameToken = name;
        Parse(ref ctx, tok, init, parentStop, false, out Token insignificant, out Token terminator);
        TotalToken = new Token(TokenType.Empty, name.Start, terminator.End - name.Start);

        // A terminator the parent stops at (such as its closing token) is handed back together
        // with the whitespace before it. This way the parent's own stop check sees the token.
        if (parentStop(terminator.Type))
        {
            out1 = insignificant;
            out2 = terminator;
            _insignificant1 = Token.Empty;
            _terminator = Token.Empty;
        }
        else if (terminator.Type == TokenType.EOF || terminator.Type == TokenType.Newline)
        {
            // A line break or EOF is handed back alone, so the parent's loop sees the end of the
            // line.
            out1 = terminator;
            out2 = null;
            _insignificant1 = Token.Empty;
            _terminator = Token.Empty;
        }
        else
        {
            // Only a ';' or ',' is left in this branch; the field keeps it and the whitespace
            // before it as its own terminator.
            out1 = null;
            out2 = null;
            _insignificant1 = insignificant;
            _terminator = terminator;
        }
    }

    internal override void SetParent(ParentNode? parent)
    {
        base.SetParent(parent);
        // The cast throws for a parent that is not a GroupNode; a null parent leaves Parent null.
        Parent = (GroupNode)parent!;
    }

    bool IGroupedNodeEx.HasTerminator { get => HasTerminator; set => HasTerminator = value; }

    internal bool HasTerminator
    {
        get => _terminator.Type != TokenType.Empty;
        set
        {
            // Setting true writes a ';' at the stored terminator's position, and false writes an
            // Empty token there. Position and length are kept, and nothing changes when the state
            // already matches.
            if (value != (_terminator.Type != TokenType.Empty))
                _terminator = value ? new Token(TokenType.Semicolon, _terminator.Start, _terminator.Length) : new Token(TokenType.Empty, _terminator.Start, _terminator.Length);
        }
    }
}
