/*
 * Accepts a list of hit effects and reports any other node shape as an error.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class MultiHitEffectRules : Validatable
{
	public static readonly MultiHitEffectRules Instance = new MultiHitEffectRules();

	public override string Name => "MultiHitEffect";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		// A list is checked by an array validator over HitEffectRules.Instance, so each element is
		// validated as a full hit effect; the return stops the error below from also being added.
		// HitEffectRules.Instance is read only here, never during static initialization.
		if (childInfo.Child is ListNode)
		{
			BasicType.Array(HitEffectRules.Instance).ValidateNode(childInfo, ref ctx);
			return;
		}
		// Any child that is not a ListNode fails, and the message includes the child's runtime
		// class name.
		ctx.AddError(childInfo.Child, "Unable to deserialize a MultiHit from '" + childInfo.Child.GetType().Name + "'.");
	}
}
