/*
 * Validates enum values against a fixed option set, either as one field or as a list of fields,
 * and every error spells out the allowed options.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;
[NoInstance]
sealed class EnumType(string[] options) : BasicType()
{
	/// <summary>
	/// Lookups ignore case by ordinal comparison, so 'red' matches an option 'Red'.
	/// </summary>
	private readonly HashSet<string> _options = new(options, StringComparer.OrdinalIgnoreCase);
	/// <summary>
	/// Built once per instance for error messages; options A and B give 'A, B'.
	/// </summary>
	private readonly string _optionList = string.Join(", ", options);
	public override string Name => nameof(Enum);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			case FieldNode fn:
				if (!_options.Contains(fn.Value))
					ctx.AddError(childInfo.Child, $"'{fn.Value}' is not a known value for {childInfo.Child.TryGetName(ref ctx)}. Expected one of: {_optionList}.");
				break;
			case ListNode ln:
				var listedNodes = ln.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
				foreach (var childItem in listedNodes)
				{
					// Each list entry must itself be a field; a nested list or group is reported
					// instead of being checked against the options.
					if (childItem.Child is not FieldNode fn)
						ctx.AddError(childItem.Child, $"Unable to deserialize an {nameof(Enum)} from Non-{nameof(FieldNode)} '{childItem.Child.GetType().Name}'.");
					else if (!_options.Contains(fn.Value))
						ctx.AddError(childItem.Child, $"'{fn.Value}' is not a known value for {GetType().Name}. Expected one of: {_optionList}.");
				}
				break;
			default:
				ctx.AddError(childInfo.Child, $"Unable to deserialize an {nameof(Enum)} from '{childInfo.Child.GetType().Name}', must be {nameof(FieldNode)} or {nameof(ListNode)}.");
				break;
		}
	}
}
