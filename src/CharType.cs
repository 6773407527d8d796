/*
 * Validates a char value: the node must be a field whose text is at most one character long.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;
[NoInstance]
sealed class CharType() : BasicType()
{
	public override string Name => nameof(Char);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		// An empty value passes, since only lengths above one are reported.
		if (childInfo.Child is not FieldNode nameNode)
			ctx.AddError(childInfo.Child, $"Unable to deserialize a {nameof(Char)} from Non-{nameof(FieldNode)} '{childInfo.Child.GetType().Name}'.");
		else if (nameNode.Value.Length > 1)
			ctx.AddError(childInfo.Child, $"Too many characters in character literal '{nameNode.Value}'.");
	}
}
