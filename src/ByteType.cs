/*
 * Checks that a field node holds a whole number from 0 to 255, written as a literal or as an
 * expression, and records any error on the context.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer;

[NoInstance]
internal sealed class ByteType : BasicType
{
    public override string Name => "Byte";

    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
    {
        if (childInfo.Child is not FieldNode fn)
        {
            ctx.AddError(childInfo.Child, "Unable to deserialize a Byte from Non-FieldNode '" + childInfo.Child.GetType().Name + "'.");
            return;
        }
        // Parsing as int rather than byte lets literals such as 300 or -1 parse and reach the
        // range check below, which gives the byte-specific message.
        if (!int.TryParse(fn.Value, out var num))
        {
            try
            {
                num = ExpressionEvaluator.Evaluate<int>(ref ctx, fn);
            }
            catch (Exception e)
            {
                ctx.AddError(childInfo.Child, "Error deserialize a Byte.\n" + e.Message);
                return;
            }
        }
        // An expression like 3*100 evaluates to 300 and fails here; the message quotes the raw
        // text, not the computed value.
        if (num < 0 || num > byte.MaxValue)
        {
            ctx.AddError(childInfo.Child, "Expected a byte (0 - 255) but got '" + fn.Value + "'.");
        }
    }
}
