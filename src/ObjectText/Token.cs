namespace ObjectText;

/// <summary>
/// A span of the source text with its kind. Tokens hold positions only; GetText reads the text.
/// </summary>
public readonly struct Token(TokenType type, int start, int length)
{
    public static readonly Token Empty = default;

    public TokenType Type { get; } = type;
    public int Start { get; } = start;
    public int Length { get; } = length;
    public int End => Start + Length;

    public string GetText(string source) => source.Substring(Start, Length);

    /// <summary>Whitespace and comments; newlines end entries, so they count as significant.</summary>
    public bool IsInsignificant() => Type is TokenType.Whitespace or TokenType.Comment;

    public override string ToString() => $"{Type}@{Start}+{Length}";
}
