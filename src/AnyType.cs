/*
 * Type that accepts any node: its Validate adds no errors, whatever node or value it is given.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer;

[NoInstance]
internal sealed class AnyType : BasicType
{
    public override string Name => "Any";

    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
    {
    }
}
