/*
 * Validates an atlas sprite group. The image may be given as one path or as an array of animation
 * frame paths, and the normal map the same way. Giving both forms of either adds a warning, not an
 * error, and every form present is checked as absolute paths. ValidateAllNodes then runs over the
 * whole group with the same context.
 */
using System.Collections.ObjectModel;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

internal sealed class AtlasSprite : Validatable
{
    /// <summary>
    /// No key here is required. The file and animation keys are not listed; Validate handles them
    /// by hand.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        {"Size", Vector2.Instance},
        {"Offset", Vector2.Instance},
        {"Z", BasicType.Float},
        {"VertexColor", Color.Instance},
        {"UVRotation", BasicType.Int},
        {"MirrorU", BasicType.Bool},
        {"MirrorV", BasicType.Bool},
        {"AnimationInterval", Time.Instance},
        {"AnimationStartTime", GameEnums.AnimStartTimeMode},
        {"ClampAnimation", BasicType.Bool},
        {"RotSpeed", Angle.Instance},
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly AtlasSprite Instance = new();

    public override string Name => nameof(AtlasSprite);

    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {
        // Non-group input stops here, so none of the file checks or the final pass run.
        if (childInfo.Child is not GroupNode group)
        {
            ctx.AddError(childInfo.Child, $"Unable to deserialize an {nameof(AtlasSprite)} from non-GroupNode: '{childInfo.Child.GetType().Name}'.");
            return;
        }

        // The return value is ignored. A missing key shows up as a null Child on the out value,
        // which the checks below test.
        group.TryGetNode(ref ctx, "File", childInfo.Context, out var fileNode);
        group.TryGetNode(ref ctx, "AnimationFiles", childInfo.Context, out var animationFilesNode);

        // For example, with both File and AnimationFiles present, the warning is added and both
        // are still validated below.
        if (fileNode.Child != null && animationFilesNode.Child != null)
        {
            ctx.AddWarning(group, "AtlasSprite has both 'File' and 'AnimationFiles'.");
        }

        if (fileNode.Child != null)
        {
            BasicType.AbsolutePath.ValidateNode(fileNode, ref ctx);
        }

        if (animationFilesNode.Child != null)
        {
            BasicType.Array(BasicType.AbsolutePath).ValidateNode(animationFilesNode, ref ctx);
        }

        group.TryGetNode(ref ctx, "NormalsFile", childInfo.Context, out var normalsFileNode);
        group.TryGetNode(ref ctx, "NormalsAnimationFiles", childInfo.Context, out var normalAnimationFilesNode);

        // The normal map follows the same rule as the base image: both forms together warn, and
        // each form present is checked.
        if (normalsFileNode.Child != null && normalAnimationFilesNode.Child != null)
        {
            ctx.AddWarning(group, "AtlasSprite has both 'NormalsFile' and 'NormalsAnimationFiles'.");
        }

        if (normalsFileNode.Child != null)
        {
            BasicType.AbsolutePath.ValidateNode(normalsFileNode, ref ctx);
        }

        if (normalAnimationFilesNode.Child != null)
        {
            BasicType.Array(BasicType.AbsolutePath).ValidateNode(normalAnimationFilesNode, ref ctx);
        }

        // Runs only after the hand-written checks, on the whole group, so the listed optional
        // fields are checked last.
        ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(group, childInfo.Context), ref ctx);
    }
}
