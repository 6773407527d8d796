/*
 * Checks that a field node holds a double, as a literal or as an expression, records any error on
 * the context, and does not keep the value.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer;

[NoInstance]
internal sealed class DoubleType : BasicType
{
    public override string Name => "Double";

    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
    {
        if (childInfo.Child is not FieldNode fn)
        {
            ctx.AddError(childInfo.Child, "Unable to deserialize a Double from Non-FieldNode '" + childInfo.Child.GetType().Name + "'.");
            return;
        }
        // double.TryParse here uses the current culture, while the evaluator reads numbers with
        // the invariant culture; Evaluate<double> applies no exactness check on the result.
        if (!double.TryParse(fn.Value, out var num))
        {
            try
            {
                num = ExpressionEvaluator.Evaluate<double>(ref ctx, fn);
            }
            catch (Exception e)
            {
                ctx.AddError(childInfo.Child, "Error deserialize a Dobule.\n" + e.Message);
            }
        }
    }
}
