/*
 * Checks a ship file reference by handing the node to AbsolutePath.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Ships;

internal sealed class ShipFile : Validatable
{
    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, scoped ref Misc.Context ctx)
    {
        // ctx is passed by reference, so whatever the path check records in it is seen by the
        // caller.
        BasicType.AbsolutePath.ValidateNode(childInfo, ref ctx);
    }

    public override string Name => "ShipFile";

    public static readonly ShipFile Instance = new();
    public ShipFile() { }
}
