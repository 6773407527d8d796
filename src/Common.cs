/*
 * Validators for a few geometric values in the object-text tree: Arc, Angle, Direction and Circle.
 * Each is a singleton reached through Instance and overrides Validate to check one child node
 * together with its context. Problems are recorded through ctx.AddError rather than thrown. Angle
 * and Direction both reduce to a float check, and Arc reuses Direction for its parts, while Circle
 * declares its keys in required and optional tables.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ObjectText.Analyzer;

internal sealed class Arc : Validatable
{
	public static readonly Arc Instance = new();

	public override string Name { get; } = "Arc";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		var child = childInfo.Child;

		switch (child)
		{
			case GroupNode group:
			{
				// Both keys are optional in the group form: this method adds no error for an
				// absent key, and each key that is present is checked as a float through
				// Direction.
				if (group.TryGetNode(ref ctx, "NearEdge", childInfo.Context, out var ne))
				{
					Direction.Instance.ValidateNode(ne, ref ctx);
				}

				if (group.TryGetNode(ref ctx, "Width", childInfo.Context, out var w))
				{
					Direction.Instance.ValidateNode(w, ref ctx);
				}

				return;
			}
			//Inline Syntax
			case ListNode list:

				// Inline form such as [a, b]: the children are rebuilt as ChildWithContext<INode>
				// so they can be handed to ValidateNode.
				var children = list.GetChildrenWithContext(ref ctx, childInfo.Context).Select(static c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
				// Fewer than two values is an error, and no value is checked in that case; values
				// after the second are never checked.
				if (children.Count < 2)
				{
					ctx.AddError(list, "Unable to read an Arc from list with less than 2 values.");
					return;
				}

				Direction.Instance.ValidateNode(children[0], ref ctx);
				Direction.Instance.ValidateNode(children[1], ref ctx);

				return;
		}

		// Reached only for node kinds other than group or list, since both of those cases return.
		ctx.AddError(childInfo.Child, $"Unable to deserialize an Arc from '{childInfo.Child.GetType().Name}'.");
	}
}

internal sealed class Angle : Validatable
{
	public static readonly Angle Instance = new();

	public override string Name { get; } = "Angle";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		BasicType.Float.ValidateNode(childInfo, ref ctx);
	}
}

internal sealed class Direction : Validatable
{
	public static readonly Direction Instance = new();

	public override string Name { get; } = "Direction";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		BasicType.Float.ValidateNode(childInfo, ref ctx);
	}
}

internal sealed class Circle : Validatable
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Center", Vector2.Instance },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "Radius", BasicType.Float },
	});

	public static readonly Circle Instance = new();

	public override string Name { get; } = "Circle";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		// Only a group can hold the Center and Radius keys listed in the tables above, so any
		// other node kind stops at this error.
		if (childInfo.Child is not GroupNode group)
		{
			ctx.AddError(childInfo.Child, $"Unable to deserialize a Circle from '{childInfo.Child.GetType().Name}'.");
			return;
		}

		ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(group, childInfo.Context), ref ctx);
	}
}
