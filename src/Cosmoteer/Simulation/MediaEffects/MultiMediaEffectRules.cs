/*
 * Accepts a multi media effect only as a list, and checks it as an array in which each element
 * goes through MediaEffectRules; any other node kind gets one error naming its type.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class MultiMediaEffectRules : Validatable {
    public static readonly MultiMediaEffectRules Instance = new();
    public override string Name => "MultiMediaEffect";

    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx) {
        if (childInfo.Child is ListNode) {
            BasicType.Array(MediaEffectRules.Instance).ValidateNode(childInfo, ref ctx);
            return;
        }
        ctx.AddError(childInfo.Child, $"Unable to deserialize a MultiMediaEffect from '{childInfo.Child.GetType().Name}'.");
    }
}
