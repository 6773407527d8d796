using ObjectText.Analyzer;

namespace ObjectText.Nodes;

// Sadly can't use ListNode as type for list node.
// To get around the hierarchy of property types, the property is suffixed with "Node".
public interface IListedNode : INode
{
    /// <summary>
    /// Hides INode.Parent, because a list entry always sits inside a list node.
    /// </summary>
    public new ListNode Parent { get; }
}

internal interface IListedNodeEx : IListedNode, INodeEx
{
    public new bool HasTerminator { get; set; }
}
