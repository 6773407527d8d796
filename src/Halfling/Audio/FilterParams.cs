/*
 * Validates audio settings. ISoundEffect.Instance is a private dispatcher that picks between Sound
 * and SoundEffect by looking at the node's shape. A bare field, or a group with none of the
 * SoundEffect keys, is treated as a Sound, which means a path, or a group with optional File and
 * StreamingMode keys. A group that holds any SoundEffect key is checked against the SoundEffect
 * key table, where Filter is handed to FilterParams. SoundEffect also offers a static
 * decibel-to-volume conversion.
 */
using ObjectText.Analyzer.Cosmoteer;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Audio;

/// <summary>
/// FilterType and Frequency must both be present, and QFactor is optional.
/// </summary>
sealed class FilterParams : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        { "FilterType", GameEnums.FilterType },
        { "Frequency", BasicType.Int },
    });
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        { "QFactor", BasicType.Float },
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "FilterParams";

    public static readonly FilterParams Instance = new();
}

/// <summary>
/// Can be a Sound or a SoundEffect.
/// </summary>
abstract class ISoundEffect : Validatable
{
    /// <summary>
    /// This private subclass is what ISoundEffect.Instance returns, so callers reach the dispatch
    /// logic only through that field.
    /// </summary>
    [NoInstance]
    private sealed class ISoundEffectValidator : ISoundEffect
    {
        public override string Name => "ISound";

        protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
        {
            switch (childInfo.Child)
            {
                // A bare field is taken as a Sound, which then checks the value as an absolute
                // path.
                case FieldNode: Sound.Instance.ValidateNode(childInfo, ref ctx); return;
                case GroupNode groupNode:
                    {
                        // Finding any one of the five SoundEffect keys selects SoundEffect. The ||
                        // short-circuits, so once a key is found the later keys are not looked up.
                        // For example, a group holding File and Volume goes to SoundEffect, while
                        // a group holding only File goes to Sound.
                        if (groupNode.TryGetNode(ref ctx, "Sounds", childInfo.Context, out _)
                         || groupNode.TryGetNode(ref ctx, "Volume", childInfo.Context, out _)
                         || groupNode.TryGetNode(ref ctx, "Speed", childInfo.Context, out _)
                         || groupNode.TryGetNode(ref ctx, "Start", childInfo.Context, out _)
                         || groupNode.TryGetNode(ref ctx, "Filter", childInfo.Context, out _))
                        {
                            SoundEffect.Instance.ValidateNode(childInfo, ref ctx);
                        }
                        else
                        {
                            Sound.Instance.ValidateNode(childInfo, ref ctx);
                        }
                        return;
                    }
                default: ctx.AddError(childInfo.Child, "Expected a Sound or SoundEffect."); break;
            }
        }
    }
    /// <summary>
    /// The protected constructor means only nested or derived validators can create ISoundEffect
    /// objects.
    /// </summary>
    protected ISoundEffect()
    {

    }

    public static readonly ISoundEffect Instance = new ISoundEffectValidator();
}

sealed class SoundEffect : ISoundEffect
{
    /// <summary>
    /// Every key is optional. Volume and Speed are float ranges, Start is a range of Time values,
    /// and Sounds is an array of Sound.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        { "Sounds", BasicType.Array(Sound.Instance) },
        { "Volume", Range.Instance(BasicType.Float) },
        { "Speed", Range.Instance(BasicType.Float) },
        { "Start", Range.Instance(Time.Instance) },
        { "Filter", FilterParams.Instance },
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {
        // Only a group can hold SoundEffect keys, so any other node kind adds an error.
        if (childInfo.Child is GroupNode groupNode)
        {
            ValidateAllNodes(new(groupNode, childInfo.Context), ref ctx);
        }
        else
        {
            ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
        }
    }

    public override string Name => "SoundEffect";

    /// <summary>
    /// Converts decibels to a linear volume as 10^(db/20). For example, 0 dB gives 1, -20 dB gives
    /// 0.1, and +6 dB gives about 1.995.
    /// </summary>
    public static float DbToVolume(float db)
    {
        return Mathx.Pow(10.0f, db / 20f);
    }

    public static readonly SoundEffect Instance = new();
}

sealed class Sound : ISoundEffect
{
    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {
        switch (childInfo.Child)
        {
            // The field form is checked as an absolute path.
            case FieldNode fieldNode: BasicType.AbsolutePath.ValidateNode(childInfo, ref ctx); break;
            case GroupNode groupNode:
                {
                    // In the group form, File and StreamingMode are each checked only if present,
                    // and this code does not require either one.
                    if (groupNode.TryGetNode(ref ctx, "File", childInfo.Context, out var file))
                    {
                        BasicType.AbsolutePath.ValidateNode(file, ref ctx);
                    }
                    if (groupNode.TryGetNode(ref ctx, "StreamingMode", childInfo.Context, out var streamingMode))
                    {
                        GameEnums.StreamingMode.ValidateNode(streamingMode, ref ctx);
                    }
                    break;
                }
            // Any other node kind, such as a list, is reported as an error.
            default: ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'."); break;
        }
    }

    public override string Name => "Sound";

    public static readonly Sound Instance = new();
}
