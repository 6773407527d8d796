using ObjectText.Misc;
using ObjectText.Nodes;

using System.Linq;

namespace ObjectText.Analyzer;

/// <summary>
/// A min-max pair of the inner type, written as a list of two values or as a group with Min and
/// Max. Each bound is checked by the inner validator.
/// </summary>
[NoInstance]
internal sealed class Range(Validatable type) : Validatable
{
	private static readonly string[] BoundNames = ["Min", "Max"];

	public static Range Instance(Validatable type) => new(type);

	public override string Name => $"Range<{type.Name}>";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			//Inline Syntax
			case ListNode list:
			{
				var children = list.GetChildrenWithContext(ref ctx, childInfo.Context).Select(static c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
				if (children.Count != 2)
				{
					ctx.AddError(list, $"Unable to read a Range from list with {children.Count} values.");
					return;
				}

				type.ValidateNode(children[0], ref ctx);
				type.ValidateNode(children[1], ref ctx);
				return;
			}
			//Multi-Line Syntax - Min, Max
			case GroupNode group:
			{
				foreach (string name in BoundNames)
				{
					if (group.TryGetNode(ref ctx, name, childInfo.Context, out var bound))
					{
						type.ValidateNode(bound, ref ctx);
					}
					else
					{
						ctx.AddError(group, $"Range group is missing '{name}'.");
					}
				}

				return;
			}
		}

		ctx.AddError(childInfo.Child, $"Unable to deserialize a Range from '{childInfo.Child.GetType().Name}'.");
	}
}
