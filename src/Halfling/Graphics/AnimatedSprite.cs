/*
 * Validates an animated sprite group with explicit lookups instead of key tables. It checks the
 * frame source first, then the timing, then an optional wrap mode, and passes each child it finds
 * to the validator for that type. Every lookup and nested check shares the same ref Context, so
 * errors from all of them collect in one place and checking continues after a missing field.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Graphics;
internal sealed class AnimatedSprite : Validatable
{
    public static readonly AnimatedSprite Instance = new();
    public override string Name => "AnimatedSprite";

    /// <summary>
    /// Children that are not a GroupNode are skipped without an error. The frame source is either
    /// an AtlasSprite with frame layout fields or a Frames array of Sprite. When both keys exist,
    /// only the AtlasSprite branch runs and Frames is never checked.
    /// </summary>
    protected override void Validate( ParentNode.ChildWithContext<INode> childInfo, ref Context ctx )
    {
        if( childInfo.Child is not GroupNode node ) { return; }

        if( node.TryGetNode( ref ctx, "AtlasSprite", childInfo.Context, out ParentNode.ChildWithContext<INode> atlasSpriteInfo ) )
        {
            Cosmoteer.Ships.Rendering.AtlasSprite.Instance.ValidateNode( atlasSpriteInfo, ref ctx );
            // FrameCount and FrameSize are looked up on the enclosing group, not inside
            // AtlasSprite, yet a missing one is reported against the AtlasSprite node.
            if( node.TryGetNode( ref ctx, "FrameCount", childInfo.Context, out ParentNode.ChildWithContext<INode> frameCountInfo ) ) { BasicType.Int.ValidateNode( frameCountInfo, ref ctx ); }
            else { ctx.AddError( atlasSpriteInfo.Child, "AtlasSprite is missing required field 'FrameCount'." ); }
            if( node.TryGetNode( ref ctx, "FrameSize", childInfo.Context, out ParentNode.ChildWithContext<INode> frameSizeInfo ) ) { IntVector2.Instance.ValidateNode( frameSizeInfo, ref ctx ); }
            else { ctx.AddError( atlasSpriteInfo.Child, "AtlasSprite is missing required field 'FrameSize'." ); }
            if( node.TryGetNode( ref ctx, "FramePadding", childInfo.Context, out ParentNode.ChildWithContext<INode> framePaddingInfo ) ) { IntVector2.Instance.ValidateNode( framePaddingInfo, ref ctx ); }
            if( node.TryGetNode( ref ctx, "FramesOffset", childInfo.Context, out ParentNode.ChildWithContext<INode> framesOffsetInfo ) ) { IntVector2.Instance.ValidateNode( framesOffsetInfo, ref ctx ); }
            if( node.TryGetNode( ref ctx, "FramesPerRow", childInfo.Context, out ParentNode.ChildWithContext<INode> framesPerRowInfo ) ) { BasicType.Int.ValidateNode( framesPerRowInfo, ref ctx ); }
        }
        else if( node.TryGetNode( ref ctx, "Frames", childInfo.Context, out ParentNode.ChildWithContext<INode> framesInfo ) ) { BasicType.Array( Sprite.Instance ).ValidateNode( framesInfo, ref ctx ); }
        else { ctx.AddError( node, $"{Name} is missing required field 'AtlasSprite' or 'Frames'." ); }

        // Timing keys are tried in the order Duration, FramesPerSecond, Interval, and only the
        // first one present is validated. For example, a group with both FramesPerSecond and
        // Interval has only the float checked. If none of the three is present, one error names
        // all of them.
        if( node.TryGetNode( ref ctx, "Duration", childInfo.Context, out ParentNode.ChildWithContext<INode> durationInfo ) ) { Time.Instance.ValidateNode( durationInfo, ref ctx ); }
        else if( node.TryGetNode( ref ctx, "FramesPerSecond", childInfo.Context, out ParentNode.ChildWithContext<INode> fpsInfo ) ) { BasicType.Float.ValidateNode( fpsInfo, ref ctx ); }
        else if( node.TryGetNode( ref ctx, "Interval", childInfo.Context, out ParentNode.ChildWithContext<INode> intervalInfo ) ) { Time.Instance.ValidateNode( intervalInfo, ref ctx ); }
        else { ctx.AddError( node, $"{Name} is missing required field 'Duration', 'FramesPerSecond', or 'Interval'." ); }

        if( node.TryGetNode( ref ctx, "WrapMode", childInfo.Context, out ParentNode.ChildWithContext<INode> wrapModeInfo ) ) { GameEnums.AnimationWrapMode.ValidateNode( wrapModeInfo, ref ctx ); }
    }
}
