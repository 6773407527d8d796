using ObjectText.Misc;
using OmniSharp.Extensions.LanguageServer.Protocol.Models;

namespace ObjectText.Nodes;

/// <summary>
/// The root group of one .rules file. It is read (from the editor's text while the file is open,
/// else from disk) and its references are resolved in the constructor; errors go to ctx.
/// </summary>
public class OTFile : GroupNode
{
    /// <summary>Files whose references are being resolved on this thread, so a file that refers back finds them.</summary>
    [ThreadStatic] private static Dictionary<AbsolutePath, OTFile>? t_reading;

    private readonly List<int> _lineMap = [0];
    private readonly HashSet<ReferenceNode> _references = [];
    private readonly HashSet<ReferenceNode> _unresolved = [];

    public AbsolutePath FilePath { get; }
    public string Source { get; }
    internal OTFile? OriginalFile { get; }
    public IReadOnlyCollection<ReferenceNode> UnresolvedReferences => _unresolved;

    public OTFile(ref Context ctx, AbsolutePath path, OTFile? originalRoot)
        : this(ref ctx, path, null, originalRoot) { }

    /// <summary>Reads text as the file at path; with null text, reads the file itself.</summary>
    public OTFile(ref Context ctx, AbsolutePath path, string? text, OTFile? originalRoot)
        : base(null!)
    {
        FilePath = path;
        OriginalFile = originalRoot;
        bool missing = text is null && !(LanguageServerStateProvider.Instance?.TryGetOpenText(path, out text) ?? false) && !File.Exists(path);
        Source = text ??= missing ? "" : File.ReadAllText(path);
        if (missing)
            ctx.AddError(this, $"File not found: '{path}'.");
        for (int i = 0; i < text.Length; i++)
            if (text[i] == '\n' || text[i] == '\r' && (i + 1 == text.Length || text[i + 1] != '\n'))
                _lineMap.Add(i + 1);
        TotalToken = new Token(TokenType.Empty, 0, text.Length);
        var tok = new Tokenizer(text);
        ctx.EOFDiagnosticReported = false;
        Parse(ref ctx, tok, tok.Read(), static t => t == TokenType.EOF, out _);
        (t_reading ??= [])[path] = this;
        try
        {
            ResolveReferences(ref ctx);
        }
        finally
        {
            t_reading.Remove(path);
        }
    }

    internal static bool TryGetReading(AbsolutePath path, out OTFile file)
    {
        file = null!;
        return t_reading?.TryGetValue(path, out file!) == true;
    }

    public Position GetPosition(int offset) => Context.GetPosition(offset, _lineMap);

    /// <summary>The innermost node whose span holds the position (or ends right at it), if any.</summary>
    public INode? TryGetNodeAtPosition(Position position)
    {
        if (position.Line < 0 || position.Line >= _lineMap.Count)
            return null;
        return FindIn(this, _lineMap[position.Line] + position.Character);

        static INode? FindIn(ParentNode parent, int offset)
        {
            IEnumerable<INode> children = parent.LocalChildren;
            if (parent is GroupNode { Inheritance: { } groupBases })
                children = groupBases.LocalChildren.Concat(children);
            else if (parent is ListNode { Inheritance: { } listBases })
                children = listBases.LocalChildren.Concat(children);
            foreach (INode child in children)
            {
                if (!(child.TotalToken.Start <= offset && offset < child.TotalToken.End || offset == child.NameToken.End))
                    continue;
                return child is ParentNode inner ? FindIn(inner, offset) ?? inner : child;
            }
            return null;
        }
    }

    public void RegisterUnresolvedReference(ReferenceNode reference)
    {
        _references.Add(reference);
        _unresolved.Add(reference);
    }

    public void RemoveUnresolvedReference(ReferenceNode reference) => _unresolved.Remove(reference);

    /// <summary>
    /// Resolves the unresolved references, and with replaced also those whose target was in that
    /// earlier reading of a file; unresolved paths are errors in ctx.
    /// </summary>
    internal void ResolveReferences(ref Context ctx, OTFile? replaced = null)
    {
        foreach (ReferenceNode reference in _references.ToArray())
        {
            if (reference.FileRoot != this)
                _references.Remove(reference);
            else if (_unresolved.Contains(reference) || replaced is not null && reference.RegisteredTarget?.FileRoot == replaced)
                reference.Resolve(ref ctx);
        }
    }
}
