using ObjectText.Misc;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes;

public delegate void RefEventHandler(ref Context ctx, object? sender, EventArgs e);

/// <summary>
/// The entries written under one node, in order. Add, Insert and Replace take ObjectText text,
/// read it as entries of the owner and return the new nodes; removed nodes are detached with
/// SetParent(null).
/// </summary>
public class OTChildCollection : IEnumerable<INode>
{
    private readonly List<INode> _nodes = [];
    private readonly ParentNode _owner;

    internal OTChildCollection(ParentNode owner)
    {
        _owner = owner;
    }

    public event RefEventHandler? CountChanged;

    public int Count => _nodes.Count;
    public INode this[int index] => _nodes[index];

    public IEnumerator<INode> GetEnumerator() => _nodes.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public int IndexOf(INode node) => _nodes.IndexOf(node);

    public bool Contains(string name) => TryGetNode(name, out _);

    /// <summary>The first local entry of the name, without inherited ones.</summary>
    public bool TryGetNode(string name, [MaybeNullWhen(false)] out INode node)
        => (node = _nodes.FirstOrDefault(n => n is IGroupedNode g && g.Name == name)) is not null;

    internal void AddParsed(INode node) => _nodes.Add(node);

    public INode[] Add(ref Context ctx, string text) => Insert(ref ctx, _nodes.Count, text);

    public INode[] Insert(ref Context ctx, int index, string text)
    {
        int before = _nodes.Count;
        var tok = new Tokenizer(text);
        StopRule end = static t => t == TokenType.EOF;
        switch (_owner)
        {
            case GroupNode group: group.Parse(ref ctx, tok, tok.Read(), end, out _); break;
            case ListNode list: list.Parse(ref ctx, tok, tok.Read(), end, out _); break;
            case InheritanceListNode inheritance: inheritance.Parse(ref ctx, tok, tok.Read(), end, out _); break;
        }
        INode[] added = [.. _nodes.Skip(before)];
        // Entries read from text have no span in the file; they stand empty at the owner's end, so no position finds them.
        foreach (Node node in added.Cast<Node>())
            node.NameToken = node.TotalToken = new Token(TokenType.Empty, _owner.TotalToken.End, 0);
        _nodes.RemoveRange(before, added.Length);
        _nodes.InsertRange(Math.Clamp(index, 0, before), added);
        if (added.Length > 0)
            CountChanged?.Invoke(ref ctx, this, EventArgs.Empty);
        return added;
    }

    public INode[] Replace(ref Context ctx, INode oldNode, string text)
    {
        int index = _nodes.IndexOf(oldNode);
        if (index < 0 || !Remove(ref ctx, oldNode))
            return [];
        INode[] added = Insert(ref ctx, index, text);
        // The node swapped in takes the old node's place in the file and the references to it.
        if (added.FirstOrDefault() is Node swapped)
        {
            (swapped.NameToken, swapped.TotalToken) = (oldNode.NameToken, oldNode.TotalToken);
            foreach (ReferenceNode reference in oldNode.ReferencedByNodes)
                swapped.AddReferencedBy(reference);
        }
        return added;
    }

    public bool Remove(ref Context ctx, INode node)
    {
        if (!_nodes.Remove(node))
            return false;
        ((INodeEx)node).SetParent(null);
        CountChanged?.Invoke(ref ctx, this, EventArgs.Empty);
        return true;
    }

    /// <summary>Whether the child's span ends in whitespace or a line break in its file.</summary>
    public bool ChildHasTerminatingWhitespace(INode child)
        => child.FileRoot?.Source is { } source && child.TotalToken.End is > 0 and var end && end <= source.Length && char.IsWhiteSpace(source[end - 1]);
}

/// <summary>The same collection, typed by the kind of entries its owner holds.</summary>
public class OTChildCollection<T> : OTChildCollection where T : INode
{
    internal OTChildCollection(ParentNode owner)
        : base(owner) { }

    public new T this[int index] => (T)base[index];

    public new IEnumerator<T> GetEnumerator()
    {
        foreach (INode node in (OTChildCollection)this)
            yield return (T)node;
    }

    public bool TryGetNode(string name, [MaybeNullWhen(false)] out T node)
    {
        bool found = base.TryGetNode(name, out INode? untyped);
        node = (T)untyped!;
        return found;
    }
}
