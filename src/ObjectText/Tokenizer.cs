namespace ObjectText;

/// <summary>
/// Splits ObjectText source into tokens, one per Read. Words, numbers, paths and math operators
/// are all Identifier tokens (a run of characters without whitespace or structural characters);
/// the parser joins them. Unclosed strings and comments come back as Error tokens, and control
/// characters as Unknown tokens; the parser reports both through its Context. Past the end, Read
/// keeps returning EOF.
/// </summary>
public class Tokenizer(string source)
{
    private int _pos;

    public string Source { get; } = source;

    public Token Read()
    {
        string s = Source;
        int start = _pos;
        if (start >= s.Length)
            return new Token(TokenType.EOF, s.Length, 0);
        char c = s[start];
        TokenType type;
        int end = start + 1;
        switch (c)
        {
            case '\n': type = TokenType.Newline; break;
            case '\r': type = TokenType.Newline; if (end < s.Length && s[end] == '\n') end++; break;
            case ' ' or '\t': type = TokenType.Whitespace; while (end < s.Length && s[end] is ' ' or '\t' or '\f' or '\v') end++; break;
            case '{': type = TokenType.OpenBrace; break;
            case '}': type = TokenType.CloseBrace; break;
            case '[': type = TokenType.OpenBracket; break;
            case ']': type = TokenType.CloseBracket; break;
            case '(': type = TokenType.OpenParenthesis; break;
            case ')': type = TokenType.CloseParenthesis; break;
            case ',': type = TokenType.Comma; break;
            case ':': type = TokenType.Colon; break;
            case ';': type = TokenType.Semicolon; break;
            case '=': type = TokenType.Equals; break;
            case '?': type = TokenType.Questionmark; break;
            case '&': type = TokenType.Reference; break;
            case '/' when At(start + 1, '/'):
                type = TokenType.Comment;
                while (end < s.Length && s[end] is not '\n' and not '\r') end++;
                break;
            case '/' when At(start + 1, '*'):
                int close = s.IndexOf("*/", start + 2, StringComparison.Ordinal);
                type = close < 0 ? TokenType.Error : TokenType.Comment;
                end = close < 0 ? s.Length : close + 2;
                break;
            case '"':
                end = ReadString(start + 1, false, out type);
                break;
            case '@' when At(start + 1, '"'):
                end = ReadString(start + 2, true, out type);
                break;
            default:
                if (char.IsControl(c) || char.IsWhiteSpace(c))
                {
                    type = char.IsWhiteSpace(c) ? TokenType.Whitespace : TokenType.Unknown;
                    break;
                }
                type = TokenType.Identifier;
                end = start;
                while (end < s.Length && IsWordChar(end))
                {
                    // A file part such as <a b/c.rules> stays one word, spaces included.
                    int gt = s[end] == '<' ? s.IndexOfAny(['>', '\n'], end) : -1;
                    end = gt > 0 && s[gt] == '>' ? gt + 1 : end + 1;
                }
                break;
        }
        _pos = end;
        return new Token(type, start, end - start);
    }

    private bool At(int i, char c) => i < Source.Length && Source[i] == c;

    private bool IsWordChar(int i)
    {
        char c = Source[i];
        if (char.IsWhiteSpace(c) || char.IsControl(c) || c is '{' or '}' or '[' or ']' or '(' or ')' or ',' or ':' or ';' or '=' or '?' or '&' or '"')
            return false;
        return !(c == '/' && (At(i + 1, '/') || At(i + 1, '*')));
    }

    /// <summary>Reads to the closing quote; a string may not span lines.</summary>
    private int ReadString(int i, bool verbatim, out TokenType type)
    {
        string s = Source;
        for (; i < s.Length && s[i] is not '\n' and not '\r'; i++)
        {
            if (s[i] == '\\' && !verbatim)
                i++;
            else if (s[i] == '"')
            {
                if (verbatim && At(i + 1, '"'))
                {
                    i++;
                    continue;
                }
                type = TokenType.String;
                return i + 1;
            }
        }
        type = TokenType.Error;
        return Math.Min(i, s.Length);
    }
}
