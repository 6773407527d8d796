using ObjectText.Analyzer;
using ObjectText.Misc;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes;

/// <summary>
/// Common surface of every parsed node: position tokens, paths, validation target and incoming
/// references.
/// </summary>
public interface INode
{
    public ParentNode Parent { get; }

    /// <summary>
    /// The root file. This doesn't change regardless of the references this node has.
    /// </summary>
    public OTFile FileRoot { get; }
    /// <summary>
    /// The root file of a node if references were completely resolved once.
    /// This is different from the file root only when inside a reference node.
    /// For the root of what this node references in its current state, use FinalTarget and traverse up.
    /// </summary>
    public OTFile OriginalRoot { get; }

    /// <summary>
    /// Reference nodes that currently resolve to this node. It is kept in step only through
    /// AddReferencedBy and RemoveReferencedBy.
    /// </summary>
    public IReadOnlySet<ReferenceNode> ReferencedByNodes { get; }

    public Token NameToken { get; }

    /// <summary>
    /// Name token plus total length of whitespace and comments between name token and terminator.
    /// </summary>
    public Token TotalToken { get; }
    public Validatable ValidateAs { get; set; }

    public string? TryGetName(ref Context ctx);
    /// <summary>Full path of node in its file + its file.</summary>
    public string GetPathWithFile(ref Context ctx);
    /// <summary>
    /// Full path of node in its file. Doesn't include the file.
    /// This can include references if a reference transitions between files.
    /// Intended as a path that can be exported to another program, since a new reference is not introduced then.
    /// </summary>
    public string GetPathInFile(ref Context ctx);
    public INode? FindAtPath(ref Context ctx, string path, bool dereferenceFinalNode = true, ReferenceNode? originalReference = null);
    public INode? FindAtPath(ref Context ctx, string path, InheritanceContext currentContext, out InheritanceContext foundNodeContext, bool dereferenceFinalNode = true, ReferenceNode? originalReference = null);
    public INode? MakeAtPath(ref Context ctx, string path);
    public INode? MakeAtPath(ref Context ctx, string path, InheritanceContext currentContext, out InheritanceContext foundNodeContext);
    public bool TryFindAtPath(ref Context ctx, string path, [NotNullWhen(true)] out INode? node, bool dereferenceFinalNode = true, ReferenceNode? originalReference = null);
    public bool TryFindAtPath(ref Context ctx, string path, [NotNullWhen(true)] out INode? node, InheritanceContext currentContext, out InheritanceContext foundNodeContext, bool dereferenceFinalNode = true, ReferenceNode? originalReference = null);
    public bool ExistsAtPath(ref Context ctx, string path, bool dereferenceFinalNode = true);
    public bool ExistsAtPath(ref Context ctx, string path, InheritanceContext currentContext, bool dereferenceFinalNode = true);

    /// <summary>
    /// Every add needs a matching remove when the reference goes away. SetParent(null) on the
    /// grouped and listed nodes does this for each reference child, so no stale entry is left here.
    /// </summary>
    public void AddReferencedBy(ReferenceNode reference);
    public void RemoveReferencedBy(ReferenceNode reference);
}

internal interface INodeEx : INode
{
    /// <summary>
    /// Internal, so only the library can move nodes. In the shown overrides, passing null detaches
    /// the node and unregisters the references beneath it.
    /// </summary>
    public void SetParent(ParentNode? parent);
}
