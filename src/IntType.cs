/*
 * Checks that a node can be read as an Int, as a literal or a math expression, recording errors on
 * the context. ValidateWithReturn also returns the value; Validate only reports.
 */
using System.Diagnostics.CodeAnalysis;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer;

[NoInstance]
internal sealed class IntType : BasicType
{
    public override string Name => "Int";

    /// <summary>
    /// Returns true with param set once a value is obtained; a non-field node or an exception from
    /// the evaluator gives false with param null.
    /// </summary>
    public static bool ValidateWithReturn(INode node, ref Context ctx, [NotNullWhen(true)] out int? param)
    {
        param = null;
        if (node is not FieldNode fn)
        {
            ctx.AddError(node, "Unable to deserialize an Int from Non-FieldNode '" + node.GetType().Name + "'.");
            return false;
        }
        if (int.TryParse(fn.Value, out var parsed))
        {
            param = parsed;
            return true;
        }
        try
        {
            // For "7/2" the evaluator gets 3.5, rounds it to 4, sees 4 differs from 3.5, adds an
            // error and returns 0 without throwing, so this still returns true with 0; a result
            // such as 3e10 throws OverflowException and lands in the catch.
            param = ExpressionEvaluator.Evaluate<int>(ref ctx, fn);
        }
        catch (Exception e)
        {
            ctx.AddError(node, "Error deserialize an Int.\n" + e.Message);
            return false;
        }
        return true;
    }

    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
    {
        if (childInfo.Child is not FieldNode fn)
        {
            ctx.AddError(childInfo.Child, "Unable to deserialize an Int from Non-FieldNode '" + childInfo.Child.GetType().Name + "'.");
            return;
        }
        // Same steps as ValidateWithReturn, with the value discarded.
        if (!int.TryParse(fn.Value, out var num))
        {
            try
            {
                ExpressionEvaluator.Evaluate<int>(ref ctx, fn);
            }
            catch (Exception e)
            {
                ctx.AddError(childInfo.Child, "Error deserialize an Int.\n" + e.Message);
            }
        }
    }
}
