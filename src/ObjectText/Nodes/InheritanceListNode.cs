/*
 * Keeps the references that follow ':' and turns them into bases for GroupNode's lookups. GetBases
 * resolves each reference to its final target and keeps the ParentNode targets, each with the
 * context FindFinalTarget gives. Children are addressed only by position: a name lookup parses the
 * name as an index, and NameOf always returns null. Parse reads comma-separated references up to
 * '{' or '[' and hands each one to the file root, if the list has one.
 */
using ObjectText.Misc;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes;

/// <summary>
/// The references after a colon, "Name : &amp;A, &amp;B { ... }", in order. It is read before its
/// group or list exists and moved under it with SetParent.
/// </summary>
public class InheritanceListNode : ParentNode
{
    private readonly OTChildCollection<InheritanceReferenceNode> _children;

    internal InheritanceListNode(ParentNode parent)
        : base(parent)
    {
        _children = new(this);
    }

    /// <summary>Reads the references after a colon; open is the '{' or '[' that ends them.</summary>
    internal InheritanceListNode(ref Context ctx, Tokenizer tok, ParentNode parent, out Token open)
        : this(parent)
    {
        // The first token after ':' is read here. The stop rule accepts only '{' or '[', which
        // comes back in open.
        Parse(ref ctx, tok, tok.Read(), static t => t is TokenType.OpenBrace or TokenType.OpenBracket, out open);
    }

    public new OTChildCollection<InheritanceReferenceNode> LocalChildren => _children;
    protected override OTChildCollection GetLocalChildrenCollection() => _children;

    /// <summary>The final targets of the references that are groups or lists, each with the context that records the inheritance.</summary>
    internal List<ChildWithContext<ParentNode>> GetBases(ref Context ctx, InheritanceContext? currentContext)
    {
        var bases = new List<ChildWithContext<ParentNode>>();
        foreach (InheritanceReferenceNode reference in _children)
        {
            // A reference that does not resolve, or resolves to something other than a ParentNode,
            // is skipped here without an error.
            if (reference.FindFinalTarget(ref ctx, currentContext, out InheritanceContext? context) is not ParentNode target)
                continue;
            // Busy(target) is true while the target is itself being searched, so the chain has
            // come back to it. That reference is reported and left out, while the other references
            // still count.
            if (Busy(target))
                ctx.AddError(reference, $"Circular inheritance: '&{reference.Target}' inherits from itself.");
            else
                bases.Add(new(target, context));
        }
        return bases;
    }

    public override bool TryGetNode(ref Context ctx, string name, [MaybeNullWhen(false)] out INode node, InheritanceContext? currentContext = null)
    {
        // Example: with two references, "1" gives the second one, while "-1", "2" or "x" give null
        // and false.
        node = int.TryParse(name, out int index) && index >= 0 && index < _children.Count ? _children[index] : null;
        return node is not null;
    }

    public override bool TryGetNode(ref Context ctx, int index, [MaybeNullWhen(false)] out INode node, InheritanceContext? currentContext = null)
        => TryGetNode(ref ctx, index.ToString(), out node, currentContext);

    public override bool TryGetNode(ref Context ctx, string name, InheritanceContext? currentContext, out ChildWithContext<INode> childInfo)
    {
        bool found = TryGetNode(ref ctx, name, out INode? node, currentContext);
        // On a miss, childInfo holds a null child with the given context.
        childInfo = new(node!, currentContext);
        return found;
    }

    public override bool TryGetNode(ref Context ctx, int index, InheritanceContext? currentContext, out ChildWithContext<INode> childInfo)
        => TryGetNode(ref ctx, index.ToString(), currentContext, out childInfo);

    public override int GetCount(ref Context ctx, InheritanceContext? currentContext = null) => _children.Count;

    /// <summary>
    /// References have no names, only positions.
    /// </summary>
    public override string? NameOf(ref Context ctx, INode node, InheritanceContext? currentContext = null) => null;

    public override int IndexOf(ref Context ctx, INode node, InheritanceContext? currentContext = null) => _children.IndexOf(node);

    protected override List<INode> GetChildrenImpl(ref Context ctx, InheritanceContext? currentContext) => [.. _children];

    protected override List<ChildWithContext<INode>> GetChildrenWithContextImpl(ref Context ctx, InheritanceContext? currentContext)
        => _children.Select(c => new ChildWithContext<INode>(c, currentContext)).ToList();

    internal void Parse(ref Context ctx, Tokenizer tok, Token first, StopRule stop, out Token terminator)
    {
        var pending = new Queue<Token>([first]);
        while (true)
        {
            Token t = Next(tok, pending, true);
            // EOF also ends the list, with an error unless the stop rule accepts it. Either way
            // the token is returned as terminator.
            if (stop(t.Type) || t.Type == TokenType.EOF)
            {
                if (!stop(t.Type))
                    ReportUnexpected(ref ctx, tok, t, ", expected '{' or '['");
                terminator = t;
                return;
            }
            // Commas only separate references, so repeated or trailing commas are passed over.
            if (t.Type == TokenType.Comma)
                continue;
            // A bare identifier starts a reference as well as '&' does.
            if (t.Type is not (TokenType.Reference or TokenType.Identifier))
            {
                ReportUnexpected(ref ctx, tok, t);
                continue;
            }
            var reference = new InheritanceReferenceNode(ref ctx, tok, this, t, stop, out Token? out1, out Token? out2);
            _children.AddParsed(reference);
            // The reference is handed to the file root only when the list already has one.
            FileRoot?.RegisterUnresolvedReference(reference);
            HandBack(pending, out1, out2);
        }
    }
}
