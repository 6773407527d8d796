/*
 * Validates rectangles written either as a group in one of three key layouts or as an inline list
 * of four numbers. One class serves both float and integer rectangles. The integerOnly flag chosen
 * at construction decides whether scalars go to BasicType.Int or BasicType.Float, and whether
 * Location and Size are IntVector2 or Vector2. IntRect is the integer form with its own Instance.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

using System.Linq;

namespace ObjectText.Analyzer;

internal class Rect : Validatable
{
	public static readonly Rect Instance = new();

	public override string Name { get; } = "Rect";

	/// <summary>
	/// Fixed at construction; Instance uses the default of false.
	/// </summary>
	private readonly bool _integerOnly;

	public Rect(bool integerOnly = false)
	{
		_integerOnly = integerOnly;
	}

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		// Cases are tried top to bottom and a group takes the first layout whose guard finds all
		// of its keys; a group with X, Y and Width but no Height fails the first guard, is tried
		// against the other two layouts and then reaches the malformed-group error.
		switch (childInfo.Child)
		{
			//Normal X, Y, Width, Height
			case GroupNode group when
				group.TryGetNode(ref ctx, "X", childInfo.Context, out var x) &&
				group.TryGetNode(ref ctx, "Y", childInfo.Context, out var y) &&
				group.TryGetNode(ref ctx, "Width", childInfo.Context, out var w) &&
				group.TryGetNode(ref ctx, "Height", childInfo.Context, out var h):
			{
				ValidateScalar(x, ref ctx);
				ValidateScalar(y, ref ctx);
				ValidateScalar(w, ref ctx);
				ValidateScalar(h, ref ctx);
				return;
			}
			//Left, Right, Top, Bottom
			case GroupNode group when
				group.TryGetNode(ref ctx, "Left", childInfo.Context, out var left) &&
				group.TryGetNode(ref ctx, "Right", childInfo.Context, out var right) &&
				group.TryGetNode(ref ctx, "Top", childInfo.Context, out var top) &&
				group.TryGetNode(ref ctx, "Bottom", childInfo.Context, out var bottom):
			{
				ValidateScalar(left, ref ctx);
				ValidateScalar(right, ref ctx);
				ValidateScalar(top, ref ctx);
				ValidateScalar(bottom, ref ctx);
				return;
			}
			//Location, Size
			case GroupNode group when
				group.TryGetNode(ref ctx, "Location", childInfo.Context, out var location) &&
				group.TryGetNode(ref ctx, "Size", childInfo.Context, out var size):
			{
				// Location and Size are vectors rather than scalars, so the integer flag chooses
				// the vector type here instead of going through ValidateScalar.
				if (_integerOnly)
				{
					IntVector2.Instance.ValidateNode(location, ref ctx);
					IntVector2.Instance.ValidateNode(size, ref ctx);
					return;
				}
				else
				{
					Vector2.Instance.ValidateNode(location, ref ctx);
					Vector2.Instance.ValidateNode(size, ref ctx);
					return;
				}
			}
			case GroupNode:
				ctx.AddError(childInfo.Child, "Unable to deserialize a Rect from malformed group.\nMust contain one of: {X, Y, Width, Height}, {Left, Right, Top, Bottom} or {Location, Size}.");
				return;

			//Inline Syntax
			case ListNode list:

				var children = list.GetChildrenWithContext(ref ctx, childInfo.Context).Select(static c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
				// Exactly four values are needed: [0, 0, 32, 16] goes on to four scalar checks,
				// while a three-value list reports 'list with 3 values' and checks nothing.
				if (children.Count != 4)
				{
					ctx.AddError(list, $"Unable to read a Rect from list with {children.Count} values.");
					return;
				}

				ValidateScalar(children[0], ref ctx);
				ValidateScalar(children[1], ref ctx);
				ValidateScalar(children[2], ref ctx);
				ValidateScalar(children[3], ref ctx);

				return;
		}

		ctx.AddError(childInfo.Child, $"Unable to deserialize a Rect from '{childInfo.Child.GetType().Name}'.");
	}

	/// <summary>
	/// Shared by the group and list cases, so the int-or-float choice is made in one place.
	/// </summary>
	private void ValidateScalar(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		if (_integerOnly)
		{
			BasicType.Int.ValidateNode(childInfo, ref ctx);
			return;
		}

		BasicType.Float.ValidateNode(childInfo, ref ctx);
	}
}

internal sealed class IntRect : Rect
{
	public new static readonly IntRect Instance = new();

	/// <summary>
	/// Passes integerOnly so every scalar is checked as an int and Location and Size as IntVector2.
	/// </summary>
	public IntRect() : base(integerOnly: true) { }
}
