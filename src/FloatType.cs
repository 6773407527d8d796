/*
 * Checks that a node can be read as a Float, as a literal or a math expression, recording errors
 * on the context. ValidateWithReturn also returns the value; Validate only reports.
 */
using System.Diagnostics.CodeAnalysis;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer;

[NoInstance]
internal sealed class FloatType : BasicType
{
    public override string Name => "Float";

    /// <summary>
    /// Returns true with param set once a value is obtained; a non-field node or an exception from
    /// the evaluator gives false and leaves param null.
    /// </summary>
    public static bool ValidateWithReturn(INode node, ref Context ctx, [NotNullWhen(true)] out float? param)
    {
        param = null;
        if (node is not FieldNode fn)
        {
            ctx.AddError(node, "Unable to deserialize a Float from Non-FieldNode '" + node.GetType().Name + "'.");
            return false;
        }
        // float.TryParse uses the current culture, whereas numbers inside an expression are read
        // with the invariant culture.
        if (float.TryParse(fn.Value, out var parsed))
        {
            param = parsed;
            return true;
        }
        try
        {
            // The evaluator computes in double and converts to float with no exactness check, so
            // 0.1 becomes the nearest float instead of an error.
            param = ExpressionEvaluator.Evaluate<float>(ref ctx, fn);
        }
        catch (Exception e)
        {
            ctx.AddError(node, "Error deserialize a Float.\n" + e.Message);
            return false;
        }
        return true;
    }

    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
    {
        if (childInfo.Child is not FieldNode fn)
        {
            ctx.AddError(childInfo.Child, "Unable to deserialize a Float from Non-FieldNode '" + childInfo.Child.GetType().Name + "'.");
            return;
        }
        // Same steps as ValidateWithReturn, with the value discarded.
        if (!float.TryParse(fn.Value, out _))
        {
            try
            {
                ExpressionEvaluator.Evaluate<float>(ref ctx, fn);
            }
            catch (Exception e)
            {
                ctx.AddError(childInfo.Child, "Error deserialize a Float.\n" + e.Message);
            }
        }
    }
}
