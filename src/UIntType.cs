/*
 * Checks that a field node holds an unsigned 32-bit integer, as a literal or an expression, and
 * records any error on the context.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer;

[NoInstance]
internal sealed class UIntType : BasicType
{
    public override string Name => "UInt";

    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
    {
        if (childInfo.Child is not FieldNode fn)
        {
            ctx.AddError(childInfo.Child, "Unable to deserialize an UInt from Non-FieldNode '" + childInfo.Child.GetType().Name + "'.");
            return;
        }
        // For "-1" uint.TryParse fails, the evaluator gets -1.0, and converting that to uint
        // throws OverflowException, which the catch turns into an error.
        if (!uint.TryParse(fn.Value, out _))
        {
            try
            {
                ExpressionEvaluator.Evaluate<uint>(ref ctx, fn);
            }
            catch (Exception e)
            {
                ctx.AddError(childInfo.Child, "Error deserialize an UInt.\n" + e.Message);
            }
        }
    }
}
