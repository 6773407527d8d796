/*
 * A name followed directly by ';' or ','. The span covers both, and the separator is kept as the
 * terminator.
 */
namespace ObjectText.Nodes;

/// <summary>"Name;": a named entry without a value.</summary>
public class GroupedVoidNode : VoidNode, IGroupedNodeEx
{
    private Token _terminator;

    public string Name { get; }
    public new GroupNode Parent { get; private set; }

    internal GroupedVoidNode(GroupNode parent, Token name, Token terminator, Tokenizer tok)
        : base(parent)
    {
        Parent = parent;
        Name = name.GetText(tok.Source);
        NameToken = name;
        TotalToken = new Token(TokenType.Empty, name.Start, terminator.End - name.Start);
        _terminator = terminator;
    }

    internal override void SetParent(ParentNode? parent)
    {
        base.SetParent(parent);
        Parent = (GroupNode)parent!;
    }

    bool IGroupedNodeEx.HasTerminator { get => HasTerminator; set => HasTerminator = value; }

    /// <summary>
    /// Setting true writes a ';' at the stored terminator's position, and false writes an Empty
    /// token. A ',' terminator that is cleared and then set again becomes ';'. Nothing changes when
    /// the state already matches.
    /// </summary>
    internal bool HasTerminator
    {
        get => _terminator.Type != TokenType.Empty;
        set
        {
            if (value != (_terminator.Type != TokenType.Empty))
                _terminator = value ? new Token(TokenType.Semicolon, _terminator.Start, _terminator.Length) : new Token(TokenType.Empty, _terminator.Start, _terminator.Length);
        }
    }
}
