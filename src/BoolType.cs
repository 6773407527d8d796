/*
 * Checks that a node can be read as a Bool, either a literal true or false or a math expression,
 * and records problems on the context. ValidateWithReturn also hands back the value; Validate only
 * reports.
 */
using System.Diagnostics.CodeAnalysis;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer;

[NoInstance]
internal sealed class BoolType : BasicType
{
    public override string Name => "Bool";

    /// <summary>
    /// Returns true with param set once a value is obtained; a non-field node, or an exception
    /// thrown by the evaluator, gives false with param left null.
    /// </summary>
    public static bool ValidateWithReturn(INode node, ref Context ctx, [NotNullWhen(true)] out bool? param)
    {
        param = null;
        if (node is not FieldNode fn)
        {
            ctx.AddError(node, "Unable to deserialize a Bool from Non-FieldNode '" + node.GetType().Name + "'.");
            return false;
        }
        // bool.TryParse ignores case and surrounding whitespace, so " True " is accepted here
        // without invoking the evaluator.
        if (bool.TryParse(fn.Value, out var parsed))
        {
            param = parsed;
            return true;
        }
        try
        {
            // Problems the evaluator reports itself, such as a syntax error, go into ctx without
            // an exception and yield default(bool), so this path still returns true.
            param = ExpressionEvaluator.Evaluate<bool>(ref ctx, fn);
        }
        catch (Exception e)
        {
            ctx.AddError(node, "Error deserialize a Boolean.\n" + e.Message);
            return false;
        }
        return true;
    }

    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
    {
        if (childInfo.Child is not FieldNode fn)
        {
            ctx.AddError(childInfo.Child, "Unable to deserialize a Bool from Non-FieldNode '" + childInfo.Child.GetType().Name + "'.");
            return;
        }
        // Same order as ValidateWithReturn, but the value is discarded and only errors remain on
        // ctx.
        if (!bool.TryParse(fn.Value, out _))
        {
            try
            {
                ExpressionEvaluator.Evaluate<bool>(ref ctx, fn);
            }
            catch (Exception e)
            {
                ctx.AddError(childInfo.Child, "Error deserialize a Boolean.\n" + e.Message);
            }
        }
    }
}
