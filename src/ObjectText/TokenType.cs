/*
 * Token kinds read by the tokenizer, stored in one byte: words, trivia, punctuation and path
 * parts.
 */
namespace ObjectText;

public enum TokenType : byte
{
    /// <summary>
    /// Empty marks an absent token, as Token.Empty and terminator checks use it.
    /// </summary>
    Empty = 0,

    // Words
    Identifier,
    String,

    // Single character
    Whitespace,
    Newline,
    Comment,

    Path,

    OpenBrace,      // {
    CloseBrace,     // }
    OpenBracket,    // [
    CloseBracket,   // ]
    OpenParenthesis,  // (
    CloseParenthesis, // )
    Comma,          // ,
    Colon,          // :
    Semicolon,      // ;
    Equals,         // =
    Questionmark,  // ?

    // --- Path parts ---
    Slash,          // /
    FilePath,     // Any path part
    DotPath,       // .
    DoubleDotPath, // ..
    Inheritance,   // $
    FileRoot,      // //
    Reference,     // @
    Index,         // #

    Unknown,
    Error,
    /// <summary>
    /// Pinned to 28, which matches the implicit numbering before it.
    /// </summary>
    EOF = 28
}
