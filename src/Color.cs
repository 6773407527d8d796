using ObjectText.Misc;
using ObjectText.Nodes;

using System.Linq;

namespace ObjectText.Analyzer;

/// <summary>
/// A colour written as a list of 3 or 4 channels or as a group with R, G, B and an optional A.
/// The integer flag makes every channel an Int; IntColor is the subclass that sets it.
/// </summary>
internal class Color : Validatable
{
	public static readonly Color Instance = new();

	private static readonly string[] ChannelNames = ["R", "G", "B", "A"];

	private readonly bool _integerOnly;

	public Color(bool integerOnly = false)
	{
		_integerOnly = integerOnly;
	}

	public override string Name => _integerOnly ? "IntColor" : "Color";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			//Inline Syntax
			case ListNode list:
			{
				var children = list.GetChildrenWithContext(ref ctx, childInfo.Context).Select(static c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
				if (children.Count is < 3 or > 4)
				{
					ctx.AddError(list, $"{Name} requires 3 or 4 values but found {children.Count}.");
					return;
				}

				foreach (var channel in children)
				{
					ValidateScalar(channel, ref ctx);
				}

				return;
			}
			//Multi-Line Syntax - R, G, B, [A]
			case GroupNode group:
			{
				for (int i = 0; i < ChannelNames.Length; i++)
				{
					if (group.TryGetNode(ref ctx, ChannelNames[i], childInfo.Context, out var channel))
					{
						ValidateScalar(channel, ref ctx);
					}
					else if (i < 3)
					{
						ctx.AddError(group, $"{Name} group is missing component '{ChannelNames[i]}'.");
					}
				}

				return;
			}
		}

		ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from '{childInfo.Child.GetType().Name}'.");
	}

	private void ValidateScalar(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		(_integerOnly ? BasicType.Int : BasicType.Float).ValidateNode(childInfo, ref ctx);
	}
}

internal sealed class IntColor : Color
{
	public new static readonly IntColor Instance = new();

	public IntColor() : base(integerOnly: true) { }
}
