using ObjectText.Analyzer;
using ObjectText.Misc;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText.Nodes;

// Sadly can't use GroupNode as type for group node.
// To get around the hierarchy of property types, the property is suffixed with "Node".
public interface IGroupedNode : INode
{
    /// <summary>
    /// Hides INode.Parent, because a named node always sits inside a group node.
    /// </summary>
    public new GroupNode Parent { get; }
    public string Name { get; }
}

internal interface IGroupedNodeEx : IGroupedNode, INodeEx
{
    public new bool HasTerminator { get; set; }
}
