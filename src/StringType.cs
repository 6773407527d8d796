/*
 * Validates a string: any field node passes, and every other node kind gets an error naming its
 * type.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;
[NoInstance]
sealed class StringType() : BasicType()
{
	public override string Name => nameof(String);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		if (childInfo.Child is not FieldNode nameNode)
			ctx.AddError(childInfo.Child, $"Unable to deserialize a {nameof(String)} from Non-{nameof(FieldNode)} '{childInfo.Child.GetType().Name}'.");
	}
}
