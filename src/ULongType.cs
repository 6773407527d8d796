/*
 * Checks that a field node holds an unsigned 64-bit integer, as a literal or an expression, and
 * records any error on the context.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer;

[NoInstance]
internal sealed class ULongType : BasicType
{
    public override string Name => "ULong";

    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
    {
        if (childInfo.Child is not FieldNode fn)
        {
            ctx.AddError(childInfo.Child, "Unable to deserialize an ULong from Non-FieldNode '" + childInfo.Child.GetType().Name + "'.");
            return;
        }
        // An expression is computed as a double; a negative or fractional result either throws on
        // conversion, caught below, or is reported by the evaluator itself.
        if (!ulong.TryParse(fn.Value, out _))
        {
            try
            {
                ExpressionEvaluator.Evaluate<ulong>(ref ctx, fn);
            }
            catch (Exception e)
            {
                ctx.AddError(childInfo.Child, "Error deserialize an ULong.\n" + e.Message);
            }
        }
    }
}
