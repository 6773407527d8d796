using ObjectText.Misc;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes;

/// <summary>
/// "&amp;path": stands for the node at Target, looked up from GetFindRoot. Once resolved, it is in
/// its final target's ReferencedByNodes; until then its file keeps it as unresolved.
/// </summary>
public abstract class ReferenceNode : Node
{
    public string Target { get; internal set; } = "";
    internal Token PathToken { get; private set; }
    /// <summary>The node whose ReferencedByNodes holds this reference.</summary>
    internal INode? RegisteredTarget { get; private set; }

    internal ReferenceNode(ParentNode parent)
        : base(parent) { }

    /// <summary>
    /// Reads the path from first on (an optional '&amp;' and one whitespace before it). Then one
    /// whitespace or comment may follow (insignificant) and the terminator: ';', ',', a line break,
    /// the end of the file or a token that parentStop accepts. Any other token is reported and the
    /// token after it is taken as terminator.
    /// </summary>
    internal void Parse(ref Context ctx, Tokenizer tok, Token first, StopRule parentStop, out Token insignificant, out Token terminator)
    {
        Token t = first;
        if (t.Type == TokenType.Reference)
        {
            t = tok.Read();
            if (t.IsInsignificant())
                t = tok.Read();
        }
        if (t.Type == TokenType.Identifier)
        {
            PathToken = new Token(TokenType.Path, t.Start, t.Length);
            Target = t.GetText(tok.Source);
            t = tok.Read();
        }
        else
            ReportUnexpected(ref ctx, tok, t, ", expected a path");
        insignificant = Token.Empty;
        if (t.IsInsignificant())
        {
            insignificant = t;
            t = tok.Read();
        }
        if (t.Type is not (TokenType.Semicolon or TokenType.Comma or TokenType.Newline or TokenType.EOF) && !parentStop(t.Type))
        {
            ReportUnexpected(ref ctx, tok, t, " after a reference");
            t = tok.Read();
        }
        terminator = t;
    }

    /// <summary>Where the path is looked up from: the parent, unless a subclass says otherwise.</summary>
    protected virtual ParentNode? GetFindRoot() => Parent;

    /// <summary>Lets a reference record in the inheritance context what following it means.</summary>
    protected virtual void ModifyOutputContext(INode targetNode, ref InheritanceContext? context) { }

    public INode? FindFinalTarget(ref Context ctx) => FindFinalTarget(ref ctx, null, out _);

    public bool TryFindFinalTarget(ref Context ctx, [NotNullWhen(true)] out INode? target)
        => (target = FindFinalTarget(ref ctx)) is not null;

    /// <summary>
    /// Follows the path, and every reference it ends on, to a node that is not a reference. The
    /// find root is taken in the context's inheritor, so an inherited reference sees the
    /// inheriting node's entries. A reference met again on the way is a cycle: an error, and null.
    /// </summary>
    public INode? FindFinalTarget(ref Context ctx, InheritanceContext? currentContext, out InheritanceContext? inheritanceContext)
    {
        inheritanceContext = currentContext;
        if (Busy(this))
        {
            ctx.AddError(this, $"Circular reference: '&{Target}' leads back to itself.", PathToken.Type == TokenType.Path ? PathToken : null);
            return null;
        }
        Enter(this);
        try
        {
            if (GetFindRoot() is not { } root)
            {
                ctx.AddError(this, $"'&{Target}' has no node to be looked up from.");
                return null;
            }
            INode? target = MapInheritor(root, currentContext).FindAtPath(ref ctx, Target, currentContext!, out InheritanceContext found, true, this);
            if (target is null)
                return null;
            InheritanceContext? output = found;
            ModifyOutputContext(target, ref output);
            inheritanceContext = output;
            return target;
        }
        finally
        {
            Exit(this);
        }
    }

    /// <summary>
    /// Looks the target up again: on success the reference moves to its final target's
    /// ReferencedByNodes and leaves its file's unresolved list, else it stays there.
    /// </summary>
    internal bool Resolve(ref Context ctx)
    {
        Unregister();
        INode? target = FindFinalTarget(ref ctx);
        if (target is null)
        {
            FileRoot?.RegisterUnresolvedReference(this);
            return false;
        }
        target.AddReferencedBy(this);
        RegisteredTarget = target;
        FileRoot?.RemoveUnresolvedReference(this);
        return true;
    }

    private void Unregister()
    {
        RegisteredTarget?.RemoveReferencedBy(this);
        RegisteredTarget = null;
    }

    internal override void SetParent(ParentNode? parent)
    {
        if (parent is null)
        {
            Unregister();
            FileRoot?.RemoveUnresolvedReference(this);
        }
        base.SetParent(parent);
    }

    /// <summary>
    /// Puts, in oldNode's place, a reference of the same name to newTarget (by its path with file),
    /// and resolves it.
    /// </summary>
    public static ReferenceNode? Replace(ref Context ctx, INode oldNode, INode newTarget)
    {
        string path = "&" + newTarget.GetPathWithFile(ref ctx);
        var reference = GroupNode.ReplaceWith(ref ctx, oldNode, " = " + path + ";", path) as ReferenceNode;
        reference?.Resolve(ref ctx);
        return reference;
    }
}

/// <summary>"Name = &amp;path", with the same terminator rules as GroupedFieldNode.</summary>
public class GroupedReferenceNode : ReferenceNode, IGroupedNodeEx
{
    private Token _insignificant1;
    private Token _terminator;

    public string Name { get; }
    public new GroupNode Parent { get; private set; }

    internal GroupedReferenceNode(ref Context ctx, Tokenizer tok, GroupNode parent, Token name, Token ampersand, StopRule parentStop, out Token? out1, out Token? out2)
        : base(parent)
    {
        Parent = parent;
        Name = name.GetText(tok.Source);
        NameToken = name;
        Parse(ref ctx, tok, ampersand, parentStop, out Token insignificant, out Token terminator);
        TotalToken = new Token(TokenType.Empty, name.Start, terminator.End - name.Start);
        FileRoot?.RegisterUnresolvedReference(this);

        if (parentStop(terminator.Type))
        {
            out1 = insignificant;
            out2 = terminator;
            _terminator = Token.Empty;
        }
        else if (terminator.Type == TokenType.EOF || terminator.Type == TokenType.Newline)
        {
            out1 = terminator;
            out2 = null;
            _terminator = Token.Empty;
        }
        else
        {
            out1 = null;
            out2 = null;
            _insignificant1 = insignificant;
            _terminator = terminator;
        }
    }

    internal override void SetParent(ParentNode? parent)
    {
        base.SetParent(parent);
        Parent = (GroupNode)parent!;
    }

    bool IGroupedNodeEx.HasTerminator { get => HasTerminator; set => HasTerminator = value; }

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

/// <summary>
/// A "(&amp;path)" inside a math value. Its tokens count from the start of the value; FileOffset
/// is where the value starts in the file. It is looked up from the field's parent, as the math
/// evaluator does.
/// </summary>
public class MathReferenceNode : ReferenceNode
{
    public int FileOffset { get; }
    public FieldNode Field { get; }

    internal MathReferenceNode(FieldNode field, int fileOffset, Token ampersand, Token path, string source)
        : base(field.Parent)
    {
        Field = field;
        FileOffset = fileOffset;
        Target = path.GetText(source);
        NameToken = new Token(TokenType.Reference, ampersand.Start - fileOffset, path.End - ampersand.Start);
        TotalToken = NameToken;
        FileRoot?.RegisterUnresolvedReference(this);
    }
}

/// <summary>
/// Stands for a mod action's string-path field (such as AddTo) in the ReferencedByNodes of the node
/// the action changes, so "find references" lists the action.
/// </summary>
public class ModActionReferenceNode : ReferenceNode
{
    public FieldNode Field { get; }

    internal ModActionReferenceNode(ref Context ctx, FieldNode field)
        : base(field.Parent)
    {
        Field = field;
        Target = field.Value;
        NameToken = field.NameToken;
        TotalToken = field.TotalToken;
    }
}
