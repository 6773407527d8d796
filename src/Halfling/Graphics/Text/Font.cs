/*
 * Validates font definitions. Font checks its keys by hand: Passes must be an array of
 * FontRenderPass, ForceSameWidths must be a list of two strings of equal length, and
 * AntialiasQuality must be an int. Each FontRenderPass may list effects that go through
 * FontEffect.Instance, and the color and outer stroke leaves declared here derive from
 * FontEffect.Leaf.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Graphics.Text;

sealed class ColorFontEffect : FontEffect.Leaf
{
    /// <summary>
    /// Color is checked with Color.Instance, while the outer stroke effect below uses
    /// IntColor.Instance.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        { "Color", Color.Instance },
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "Color";

    public static readonly ColorFontEffect Instance = new();
}

sealed class OuterStrokeFontEffect : FontEffect.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        { "Color", IntColor.Instance },
    });
    /// <summary>
    /// The thickness and falloff keys are optional floats, and only the stroke color is required.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        { "RelativeThickness", BasicType.Float },
        { "AbsoluteThickness", BasicType.Float },
        { "Falloff", BasicType.Float },
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "OuterStroke";

    public static readonly OuterStrokeFontEffect Instance = new();
}

sealed class Font : Validatable
{
    public override string Name => "Font";

    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {
        // Every key below lives inside a group, so any other node kind stops the check here.
        if (childInfo.Child is not GroupNode groupNode)
        {
            ctx.AddError(childInfo.Child, $"Unable to deserialize a Font from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
            return;
        }
        if (groupNode.TryGetNode(ref ctx, "Passes", childInfo.Context, out var passes))
        {
            BasicType.Array(FontRenderPass.Instance).ValidateNode(passes, ref ctx);
        }
        if (groupNode.TryGetNode(ref ctx, "ForceSameWidths", childInfo.Context, out var forceWidths))
        {
            // The node must be a list with exactly two children, or an error is added.
            if (forceWidths.Child is not ListNode forceListNode || forceListNode.GetChildren(ref ctx).Count != 2)
            {
                ctx.AddError(forceWidths.Child, "ForceSameWidths must be a list of exactly 2 strings.");
            }
            else
            {
                var key = forceListNode.GetChildren(ref ctx)[0];
                var value = forceListNode.GetChildren(ref ctx)[1];
                // Lengths are compared only when both children are fields. For example, "ab" and
                // "xyz" add an error, while a non-field child skips the check.
                if (key is FieldNode keyString && value is FieldNode valueString && keyString.Value.Length != valueString.Value.Length)
                {
                    ctx.AddError(forceWidths.Child, "The number of 'key' characters must match the number of 'value' characters in ForceSameWidths.");
                }
            }
        }
        // AntialiasQuality is checked as an int only when present.
        if (groupNode.TryGetNode(ref ctx, "AntialiasQuality", childInfo.Context, out var aaQuality))
        {
            BasicType.Int.ValidateNode(aaQuality, ref ctx);
        }
    }

    public static readonly Font Instance = new();
}

sealed class FontRenderPass : GroupValidatable
{
    /// <summary>
    /// Both keys are optional. Each entry in Effects goes through FontEffect.Instance.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        { "SizeRelativeOffset", Vector2.Instance },
        { "Effects", BasicType.Array(FontEffect.Instance) },
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "FontRenderPass";

    public static readonly FontRenderPass Instance = new();
}
