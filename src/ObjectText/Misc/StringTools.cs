using System.Security;
using System.Text;

namespace ObjectText.Misc;

/// <summary>
/// Common functions for manipulating strings.
/// </summary>
public static class StringTools
{
    /// <summary>
    /// Converts a string back into the original format.
    ///
    /// If the string is begins with `@"` and ends with `"`, removes the quotes and replaces `""` with `"`. e.x. `"""hello"""` becomes `"hello"`.
    ///
    /// If the string begins with `"` and ends with `"`, removes the quotes and adds the quoted content to the string. e.x. `"\"hello\""` becomes `"hello"`.
    ///
    /// If the string is not quoted, returns the trimmed string.
    ///
    /// Only handles \", \\, \a, \b, \f, \n, \r, \t, \v, \0, and \u.
    /// </summary>
    /// <param name="s">The string to convert.</param>
    /// <returns>The converted string.</returns>
    public static string? DeformatString(string s)
    {
        // Anything outside the quotes is trimmed first, so leading and trailing whitespace never
        // reaches the quote checks.
        if (s == null) throw new ArgumentNullException(nameof(s));
        string s2 = s.Trim();
        if (s2.StartsWith("@\"", StringComparison.Ordinal) && s2.EndsWith("\"", StringComparison.Ordinal))
        {
            // A verbatim string such as @"a""b" becomes a"b. No other escapes apply in this form.
            s2 = s2[2..^1];
            s2 = s2.Replace("\"\"", "\"");
            return s2;
        }
        else if (s2.StartsWith("\"", StringComparison.Ordinal) && s2.EndsWith("\"", StringComparison.Ordinal))
        {
            StringReader sr = new(s2);
            StringBuilder sb = new(s2.Length);
            // The input may hold several quoted pieces separated by whitespace; they are joined
            // together, so "a" "b" becomes ab.
            bool quoted = false;
            Span<char> sp = stackalloc char[4];
            while (sr.Peek() != -1)
            {
                char c = (char)sr.Read();
                if (quoted)
                {
                    // The closing quote only ends the current piece; a later quote starts a new
                    // one.
                    if (c == '"') quoted = false;
                    else if (c == '\\')
                    {
                        // Escape letters are not case-sensitive, so \N is read the same as \n.
                        c = char.ToLower((char)sr.Read());
                        if (c == '"') sb.Append('"');
                        else if (c == '\\') sb.Append('\\');
                        else if (c == 'a') sb.Append('\a');
                        else if (c == 'b') sb.Append('\b');
                        else if (c == 'f') sb.Append('\f');
                        else if (c == 'n') sb.Append('\n');
                        else if (c == 'r') sb.Append('\r');
                        else if (c == 't') sb.Append('\t');
                        else if (c == 'v') sb.Append('\v');
                        else if (c == '0') sb.Append('\0');
                        else if (c == 'u')
                        {
                            sr.Read(sp);
                            char ch = (char)int.Parse(sp, System.Globalization.NumberStyles.HexNumber);
                            sb.Append(ch);
                        }
                        else throw new ArgumentException($"Escape sequence \"\\{c}\" not recognized in string \"{s}\".");
                    }
                    else
                    {
                        // This check catches a raw line feed ('\n') inside quotes.
                        if (c =='\n') throw new ArgumentException("Carriage return characters are not permitted inside of quoted regions in string \"" + s + "\".");
                        sb.Append(c);
                    }
                }
                else
                {
                    if (c == '"') quoted = true;
                    else if (!char.IsWhiteSpace(c)) throw new ArgumentException("Only whitespace characters are allowed outside of quoted regions in string \"" + s + "\".");
                    else continue;
                }
            }
            return sb.ToString();
        }
        return s2;
    }

    /// <summary>
    /// Takes a string and returns the string <em>as if</em> it were written in C#.
    /// 
    /// If <paramref name="s"/> only contains non-whitespace characters, returns <paramref name="s"/> unchanged.
    ///
    /// Otherwise, surrounds <paramref name="s"/> in quotes after processing escape characters via <paramref name="forceFormat"/> is <see langword="false"/>. e.x. <c>hello</c> becomes <c>"hello"</c>.
    ///
    /// Additionally, converts the following escape sequences: <c>\"</c>, <c>\\</c>, <c>\a</c>, <c>\b</c>, <c>\f</c>, <c>\n</c>, <c>\r</c>, <c>\t</c>, <c>\v</c>, <c>\0</c>.
    /// </summary>
    /// <param name="s">The string to format.</param>
    /// <param name="forceFormat">Whether or not to format the string.</param>
    /// <param name="includeQuotes">Whether or not to include quotes. <em><paramref name="forceFormat"/> must be <see langword="true"/> to be effective. Escape sequences will still be applied.</em></param>
    /// <returns>The formatted string.</returns>
    public static string? FormatString(string? s, bool forceFormat = false, bool includeQuotes = true)
    {
        if (s == null) throw new ArgumentNullException(nameof(s));
        if (forceFormat || ShouldFormat(s))
        {
            StringBuilder sb = new(s.Length);
            if (includeQuotes) sb.Append("\"");
            foreach (char c in s)
            {
                if (c == '"') sb.Append("\\\"");
                else if (c == '\\') sb.Append(@"\\");
                else if (c == '\a') sb.Append(@"\a");
                else if (c == '\b') sb.Append(@"\b");
                else if (c == '\f') sb.Append(@"\f");
                else if (c == '\n') sb.Append(@"\n");
                else if (c == '\r') sb.Append(@"\r");
                else if (c == '\t') sb.Append(@"\t");
                else if (c == '\v') sb.Append(@"\v");
                else if (c == '\0') sb.Append(@"\0");
                else sb.Append(c);
            }
            if (includeQuotes) sb.Append("\"");
            return sb.ToString();
        }
        // A string with no whitespace, quote, backslash or control escape is returned without
        // quotes or changes.
        return s;
    }

    /// <summary>
    /// Escapes the characters in the specified string for use in an XML tag.
    /// </summary>
    /// <param name="str">The string to escape.</param>
    /// <returns>The escaped string.</returns>
    public static string EscapeForXml(string str)
    {
        return SecurityElement.Escape(str);
    }

    /// <summary>
    /// Trims whitespace from the end of a <see cref="StringBuilder"/>.
    /// </summary>
    /// <returns><paramref name="sb"/> whose white space has been trimed.</returns>
    public static StringBuilder TrimEnd(this StringBuilder sb)
    {
        if (sb.Length == 0)
        {
            return sb;
        }
        int end = sb.Length - 1;
        // If the builder is all whitespace, end reaches -1 and the length becomes 0.
        for (; end >= 0; --end)
        {
            if (!char.IsWhiteSpace(sb[end]))
            {
                break;
            }
        }
        if (end < sb.Length - 1)
        {
            sb.Length = end + 1;
        }
        return sb;
    }

    private static bool ShouldFormat(IEnumerable<char> s)
    {
        foreach (char c in s)
        {
            // Any whitespace, including ordinary spaces, forces the string to be quoted.
            if (char.IsWhiteSpace(c)) return true;
            switch (c)
            {
                case '\a':
                case '\b':
                case '\t':
                case '\n':
                case '\v':
                case '\f':
                case '\r':
                case '"':
                case '\\': return true;
                default: continue;
            }
        }
        return false;
    }
}
