/*
 * Holds what all nodes share: the parent link, name and total tokens, and the set of references
 * resolved to a node. Static helpers serve the parsers. Next and HandBack run a queue of
 * handed-back tokens, and ReportUnexpected words errors, reporting end of file once per context. A
 * thread-static busy set with Busy, Enter and Exit lets ListNode and ReferenceNode break cycles.
 * GetPathInFile and GetPathWithFile build paths up the parent chain, and every find, make or
 * exists call goes through Walk. Walk steps through a split path, following references, mapping
 * nodes through inheritance contexts and adding one error for the first failing step.
 */
using ObjectText.Analyzer;
using ObjectText.Misc;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes;

/// <summary>
/// Base of every node. Paths (see FindAtPath) are parts joined by '/': a name, a list index, '..'
/// (parent), '.', '~' (top of this file), '&lt;file.rules&gt;' (top of another file, relative to this
/// file's folder, or to the game folder when it starts with "./") and '^/N' (the N-th node the
/// current node inherits from).
/// </summary>
public abstract class Node : INodeEx
{
    /// <summary>
    /// Created on the first AddReferencedBy; null until a reference resolves here.
    /// </summary>
    private HashSet<ReferenceNode>? _referencedBy;

    /// <summary>Nodes and references being followed on this thread, to end cycles with an error.</summary>
    [ThreadStatic] private static HashSet<object>? t_busy;

    internal Node(ParentNode? parent)
    {
        // File roots pass null, which FileRoot uses to find the top; detached nodes get null again
        // through SetParent.
        Parent = parent!;
    }

    public ParentNode Parent { get; private set; }
    /// <summary>
    /// Climbs to the node without a parent; null when that top node is not an OTFile, as for a
    /// detached subtree.
    /// </summary>
    public OTFile FileRoot => Parent is null ? this as OTFile : Parent.FileRoot;
    /// <summary>
    /// The file's OriginalFile when it has one, else the file itself.
    /// </summary>
    public OTFile OriginalRoot => FileRoot is { } file ? file.OriginalFile ?? file : null;
    /// <summary>
    /// With no references a new empty set is returned each call and not stored, so callers never
    /// see null.
    /// </summary>
    public IReadOnlySet<ReferenceNode> ReferencedByNodes => _referencedBy ?? (IReadOnlySet<ReferenceNode>)new HashSet<ReferenceNode>();
    public Token NameToken { get; internal set; }
    public Token TotalToken { get; internal set; }
    public Validatable ValidateAs { get; set; }

    /// <summary>
    /// Created on demand; being a set, the same reference added twice is kept once.
    /// </summary>
    public void AddReferencedBy(ReferenceNode reference) => (_referencedBy ??= []).Add(reference);
    public void RemoveReferencedBy(ReferenceNode reference) => _referencedBy?.Remove(reference);

    internal virtual void SetParent(ParentNode? parent) => Parent = parent!;
    void INodeEx.SetParent(ParentNode? parent) => SetParent(parent);

    internal static bool Busy(object o) => t_busy?.Contains(o) == true;
    /// <summary>
    /// Enter and Exit must be paired; callers use try/finally so a throw cannot leave a node marked
    /// busy.
    /// </summary>
    internal static void Enter(object o) => (t_busy ??= []).Add(o);
    internal static void Exit(object o) => t_busy?.Remove(o);

    /// <summary>The next token that is not whitespace or a comment, taking handed-back tokens first.</summary>
    internal static Token Next(Tokenizer tok, Queue<Token> pending, bool skipNewlines = false)
    {
        while (true)
        {
            // Handed-back tokens are taken first, in the order they were queued.
            Token t = pending.Count > 0 ? pending.Dequeue() : tok.Read();
            // Empty tokens, whitespace and comments are always skipped; line breaks only when the
            // caller asks.
            if (t.Type != TokenType.Empty && !t.IsInsignificant() && !(skipNewlines && t.Type == TokenType.Newline))
                return t;
        }
    }

    /// <summary>Queues the two tokens a child hands back (see the node constructors' out1/out2).</summary>
    internal static void HandBack(Queue<Token> pending, Token? out1, Token? out2)
    {
        // Null and Empty-typed tokens both mean nothing was handed back.
        if (out1 is { } t1 && t1.Type != TokenType.Empty)
            pending.Enqueue(t1);
        if (out2 is { } t2 && t2.Type != TokenType.Empty)
            pending.Enqueue(t2);
    }

    internal void ReportUnexpected(ref Context ctx, Tokenizer tok, Token t, string expected = "")
    {
        // Only the first EOF error per context is kept; OTFile clears the flag before parsing, so
        // nested parsers that all hit the end add one error.
        if (t.Type == TokenType.EOF && ctx.EOFDiagnosticReported)
            return;
        ctx.EOFDiagnosticReported |= t.Type == TokenType.EOF;
        // An error token is an unclosed comment when it starts with '/', else an unclosed string;
        // an unknown character is shown by code point, a tab as U+0009.
        string what = t.Type switch
        {
            TokenType.EOF => "end of file",
            TokenType.Newline => "end of line",
            TokenType.Error => tok.Source[t.Start] == '/' ? "unclosed comment" : "unclosed string",
            TokenType.Unknown => $"character U+{(int)tok.Source[t.Start]:X4}",
            _ => "'" + t.GetText(tok.Source) + "'",
        };
        ctx.AddError(this, "Unexpected " + what + expected + ".", t);
    }

    /// <summary>A grouped node's name, a listed node's index, null for a file.</summary>
    public string? TryGetName(ref Context ctx) => this switch
    {
        IGroupedNode grouped => grouped.Name,
        _ when Parent is ListNode or InheritanceListNode => Parent.IndexOf(ref ctx, this).ToString(),
        _ => null,
    };

    /// <summary>
    /// For the second base of group A under the file root this gives "A/^/1": the base's index gets
    /// "^/", the inheritance list itself adds nothing and the root is not included.
    /// </summary>
    public string GetPathInFile(ref Context ctx)
    {
        var parts = new List<string>();
        for (INode node = this; node.Parent is not null; node = node.Parent)
        {
            if (node is InheritanceListNode)
                continue;
            string? name = node.TryGetName(ref ctx);
            parts.Add(node.Parent is InheritanceListNode ? "^/" + name : name ?? "");
        }
        // Parts were gathered leaf first.
        parts.Reverse();
        return string.Join('/', parts);
    }

    public string GetPathWithFile(ref Context ctx)
    {
        string inFile = GetPathInFile(ref ctx);
        if (FileRoot is not { } file)
            return inFile;
        string root = LanguageServerStateProvider.Instance.CosmoteerRootFolder;
        string filePath = file.FilePath;
        string relative = Path.GetRelativePath(root, filePath);
        // Files under the provider's root folder are shown as "./" plus the relative path; a file
        // outside it (relative path starting with "..") or on another root keeps its full path,
        // with '/' separators.
        string shown = (relative.StartsWith("..") || Path.IsPathRooted(relative) ? filePath : "./" + relative).Replace('\\', '/');
        // A file root itself yields only its bracketed file part.
        return "<" + shown + ">" + (inFile.Length > 0 ? "/" + inFile : "");
    }

    public INode? FindAtPath(ref Context ctx, string path, bool dereferenceFinalNode = true, ReferenceNode? originalReference = null)
        => Walk(ref ctx, path, null, out _, dereferenceFinalNode, originalReference, false);

    public INode? FindAtPath(ref Context ctx, string path, InheritanceContext currentContext, out InheritanceContext foundNodeContext, bool dereferenceFinalNode = true, ReferenceNode? originalReference = null)
        => Walk(ref ctx, path, currentContext, out foundNodeContext, dereferenceFinalNode, originalReference, false);

    /// <summary>
    /// Making never follows a final reference and creates missing group entries on the way.
    /// </summary>
    public INode? MakeAtPath(ref Context ctx, string path)
        => Walk(ref ctx, path, null, out _, false, null, true);

    public INode? MakeAtPath(ref Context ctx, string path, InheritanceContext currentContext, out InheritanceContext foundNodeContext)
        => Walk(ref ctx, path, currentContext, out foundNodeContext, false, null, true);

    public bool TryFindAtPath(ref Context ctx, string path, [NotNullWhen(true)] out INode? node, bool dereferenceFinalNode = true, ReferenceNode? originalReference = null)
        => (node = FindAtPath(ref ctx, path, dereferenceFinalNode, originalReference)) is not null;

    public bool TryFindAtPath(ref Context ctx, string path, [NotNullWhen(true)] out INode? node, InheritanceContext currentContext, out InheritanceContext foundNodeContext, bool dereferenceFinalNode = true, ReferenceNode? originalReference = null)
        => (node = FindAtPath(ref ctx, path, currentContext, out foundNodeContext, dereferenceFinalNode, originalReference)) is not null;

    /// <summary>
    /// Walk accepts a null context, as when no inheritance context applies.
    /// </summary>
    public bool ExistsAtPath(ref Context ctx, string path, bool dereferenceFinalNode = true)
        => ExistsAtPath(ref ctx, path, null!, dereferenceFinalNode);

    public bool ExistsAtPath(ref Context ctx, string path, InheritanceContext currentContext, bool dereferenceFinalNode = true)
    {
        bool silent = ctx.Silent;
        // Errors are silenced only for the probe, and the caller's setting is put back.
        ctx.Silent = true;
        INode? node = Walk(ref ctx, path, currentContext, out _, dereferenceFinalNode, null, false);
        ctx.Silent = silent;
        return node is not null;
    }

    /// <summary>The node that inherits a node in this context, if any, else the node itself.</summary>
    internal static INode MapInheritor(INode node, InheritanceContext? context)
    {
        // Follows inheritors until none is returned or a node maps to itself, so with B inheriting
        // A and C inheriting B, A maps to C.
        while (context?.GetInheritor(node, true) is { } inheritor && inheritor != node)
            node = inheritor;
        return node;
    }

    private static List<string> SplitPath(string path)
    {
        var parts = new List<string>();
        for (int i = 0; i < path.Length;)
        {
            // A part starting with '<' runs to its '>', so "<a/b.rules>/X" splits into
            // "<a/b.rules>" and "X" without breaking at the inner slash.
            int end = path[i] == '<' && path.IndexOf('>', i) is int close and > 0 ? close + 1 : path.IndexOf('/', i);
            if (end < 0)
                end = path.Length;
            // Empty spans, as from a leading '/' or "//", add no part; parts are trimmed.
            if (end > i)
                parts.Add(path[i..end].Trim());
            i = end + (end < path.Length && path[end] == '/' ? 1 : 0);
        }
        return parts;
    }

    private INode? Walk(ref Context ctx, string path, InheritanceContext? context, out InheritanceContext foundContext, bool dereference, ReferenceNode? origin, bool make)
    {
        // Errors are laid on the reference that started the lookup, at its path token when it has
        // one, else on this node.
        INode reporter = origin ?? (INode)this;
        Token? at = origin is { PathToken.Type: TokenType.Path } ? origin.PathToken : null;
        INode? current = this;
        foundContext = context!;
        List<string> parts = SplitPath(path);
        for (int i = 0; i < parts.Count && current is not null; i++)
        {
            string part = parts[i];
            // A reference in the middle of a path is followed first, so in "A/B" with A a
            // reference, B is looked up in A's final target; ".", "..", "~" and file parts apply
            // to the reference node itself.
            if (current is ReferenceNode reference && part is not ".." and not "." and not "~" && !part.StartsWith('<'))
            {
                current = reference.FindFinalTarget(ref ctx, foundContext, out InheritanceContext? afterReference);
                foundContext = afterReference!;
                if (current is null)
                    return null;
            }
            string error;
            switch (part)
            {
                case ".":
                    continue;
                case "~":
                    current = current.FileRoot;
                    continue;
                case "..":
                    // A base reference's parent is the inheritance list, so '..' from it reaches
                    // the inheriting node, which is then mapped to its inheritor in the context.
                    ParentNode? up = current.Parent is InheritanceListNode list ? list.Parent : current.Parent;
                    current = up is null ? null : MapInheritor(up, foundContext);
                    error = "'..' goes above the top of the file";
                    break;
                case "^":
                    InheritanceListNode? bases = current switch { GroupNode g => g.Inheritance, ListNode l => l.Inheritance, _ => null };
                    INode? baseNode = null;
                    // "^" uses the next part as the base index; a missing, non-numeric or
                    // out-of-range index, or a node without bases, leaves baseNode null.
                    if (++i < parts.Count && int.TryParse(parts[i], out int n) && bases is not null && n >= 0 && n < bases.LocalChildren.Count)
                        baseNode = bases.LocalChildren[n];
                    InheritanceContext? afterBase = foundContext;
                    current = baseNode is ReferenceNode baseReference ? baseReference.FindFinalTarget(ref ctx, foundContext, out afterBase) : null;
                    foundContext = afterBase!;
                    // A failed base reference has already added its own error, so no second one is
                    // added.
                    if (baseNode is not null && current is null)
                        return null;
                    error = "'^/" + (i < parts.Count ? parts[i] : "") + "' names no node that is inherited from";
                    break;
                default:
                    if (part.StartsWith('<') && part.EndsWith('>'))
                    {
                        string name = part[1..^1];
                        // A name starting with "./", or any name when there is no file root,
                        // builds the path from the name alone; otherwise it is taken relative to
                        // this file's directory.
                        AbsolutePath filePath = name.StartsWith("./") || current.FileRoot is not { } here
                            ? new AbsolutePath(name) : new AbsolutePath((string)here.FilePath.Directory, name);
                        current = LanguageServerStateProvider.Instance.TryGetFile(filePath, out OTFile? file) ? file : null;
                        error = "File not found: '" + name + "'";
                        break;
                    }
                    ParentNode.ChildWithContext<INode> found = default;
                    // Lists with an integer part use the index lookup; a current node without
                    // children never finds anything.
                    bool exists = current is ParentNode parent &&
                        (parent is ListNode && int.TryParse(part, out int index)
                            ? parent.TryGetNode(ref ctx, index, foundContext, out found)
                            : parent.TryGetNode(ref ctx, part, foundContext, out found));
                    // In make mode a missing group entry is added as "name;" when it is the last
                    // part and as "name {}" otherwise, so "A/B" adds "A {}" and then "B;" inside
                    // it.
                    if (!exists && make && current is GroupNode group)
                        found = new(group.LocalChildren.Add(ref ctx, part + (i == parts.Count - 1 ? ";" : " {}")).FirstOrDefault()!, foundContext);
                    // The message is chosen before current is replaced, since it depends on
                    // whether the old node could have children.
                    error = current is ParentNode ? "'" + part + "' not found" : "'" + part + "' is looked up in a node that has no children";
                    current = found.Child;
                    foundContext = found.Context!;
                    break;
            }
            if (current is null)
            {
                // For example "Path 'A/B' can not be resolved: 'B' not found.", added once, and
                // the walk stops.
                ctx.AddError(reporter, $"Path '{path}' can not be resolved: {error}.", at);
                return null;
            }
        }
        // Only a reference at the end of the path is followed here; MakeAtPath passes false, so it
        // can return the reference node itself.
        if (dereference && current is ReferenceNode last)
        {
            current = last.FindFinalTarget(ref ctx, foundContext, out InheritanceContext? afterLast);
            foundContext = afterLast!;
        }
        return current;
    }
}
