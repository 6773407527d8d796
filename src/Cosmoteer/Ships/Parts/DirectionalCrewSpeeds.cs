/*
 * Validates a crew speed factor written either as one number or as a group of four per-direction
 * numbers. A plain field must be a float of at least 0. A group must hold Left, Right, Up and
 * Down. Each of the four is type-checked as a float, then parsed again, both for the sign check
 * and to compare which directions are zero.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts;

internal sealed class DirectionalCrewSpeeds : Validatable
{
    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {
        switch (childInfo.Child)
        {
            case FieldNode:
                // The sign is checked only when ValidateWithReturn returns true, so a value that
                // failed the float check gets no extra negative-value error.
                if (FloatType.ValidateWithReturn(childInfo.Child, ref ctx, out var value) && value < 0)
                {
                    ctx.AddError(childInfo.Child, "DirectionalCrewSpeeds cannot be less than 0.");
                }
                return;
            case GroupNode group:
                // The chain short-circuits at the first missing key. One combined error is added
                // however many keys are absent, and validation stops there.
                if (!group.TryGetNode(ref ctx, "Left", childInfo.Context, out var left) ||
                    !group.TryGetNode(ref ctx, "Right", childInfo.Context, out var right) ||
                    !group.TryGetNode(ref ctx, "Up", childInfo.Context, out var up) ||
                    !group.TryGetNode(ref ctx, "Down", childInfo.Context, out var down))
                {
                    ctx.AddError(group, "DirectionalCrewSpeeds group must contain 'Left', 'Right', 'Up', and 'Down'.");
                    return;
                }

                BasicType.Float.ValidateNode(left, ref ctx);
                BasicType.Float.ValidateNode(right, ref ctx);
                BasicType.Float.ValidateNode(up, ref ctx);
                BasicType.Float.ValidateNode(down, ref ctx);

                // Parsing again gives nullable values. A node that is not a field, or whose text
                // does not parse, stays null and drops out of the zero check below.
                TryParseAndValidate(left, ref ctx, "left", out var leftValue);
                TryParseAndValidate(right, ref ctx, "right", out var rightValue);
                TryParseAndValidate(up, ref ctx, "up", out var upValue);
                TryParseAndValidate(down, ref ctx, "down", out var downValue);

                // The directions must be all zero or all nonzero. For example, Left 0, Right 1, Up
                // 0, Down 0 fails because Right's zero-ness differs from Left's. The check is
                // skipped if any value is null.
                if (leftValue.HasValue && rightValue.HasValue && upValue.HasValue && downValue.HasValue &&
                    (rightValue.Equals(0f) != leftValue.Equals(0f) ||
                         upValue.Equals(0f) != leftValue.Equals(0f) ||
                         downValue.Equals(0f) != leftValue.Equals(0f)))
                {
                    ctx.AddError(childInfo.Child, "If one travel direction is zero, then all must be zero");
                }
                return;
            default:
                ctx.AddError(childInfo.Child, $"Unable to deserialize a {nameof(DirectionalCrewSpeeds)} from '{childInfo.Child.GetType().Name}'.");
                return;
        }
    }

    /// <summary>
    /// Sets target only when src is a field whose text float.TryParse accepts, which uses the
    /// current culture. A negative result is reported but still returned, so it still takes part in
    /// the zero comparison.
    /// </summary>
    private static void TryParseAndValidate(ParentNode.ChildWithContext<INode> src, ref Context ctx, string dir, out float? target)
    {
        target = null;
        if (src.Child is FieldNode field && float.TryParse(field.Value, out var val))
        {
            target = val;
            if (val < 0)
            {
                ctx.AddError(field, $"Crew speed factor ({dir}) cannot be less than 0.");
            }
        }
    }

    public override string Name => nameof(DirectionalCrewSpeeds);

    public static readonly DirectionalCrewSpeeds Instance = new();
}
