/*
 * Validates a single typed value whose type is named by a ValueType field, following the same
 * steps as FlexRange. It chooses the child group or its parent, finds ValueType there or in the
 * parent, and requires it to be a field. It then requires Value and checks it with the validator
 * chosen by ValueType's string.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class FlexValue : Validatable
{
	public static FlexValue Instance = new();

	public override string Name => "FlexValue";

	protected override void Validate(
		ParentNode.ChildWithContext<INode> childInfo,
		ref Context ctx
	)
	{
		// Fields can only be looked up in a group, so a non-group child falls back to its parent
		// group, and anything else is an error.
		var group = childInfo.Child as GroupNode;
		if (group is null)
		{
			if (childInfo.Child.Parent is GroupNode g)
			{
				group = g;
			}
			else
			{
				ctx.AddError(
					childInfo.Child,
					$"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'."
				);

				return;
			}
		}

		// When ValueType is found on the parent, the parent also becomes the group searched for
		// Value.
		if (!group.TryGetNode(ref ctx, "ValueType", childInfo.Context, out var valueType))
		{
			if (
				childInfo.Child.Parent is GroupNode parent
				&& parent.TryGetNode(ref ctx, "ValueType", childInfo.Context, out valueType)
			)
			{
				group = parent;
			}
			else
			{
				ctx.AddError(
					group,
					$"'{group.TryGetName(ref ctx) ?? "<file root>"}' is missing required field 'ValueType'."
				);

				return;
			}
		}

		if (valueType.Child is not FieldNode valueField)
		{
			ctx.AddError(
				group,
				$"Unable to deserialize type of {Name} from Non-FieldNode '{valueType.Child.GetType().Name}'."
			);

			return;
		}


		if (!group.TryGetNode(ref ctx, "Value", childInfo.Context, out var value))
		{
			ctx.AddError(
				group,
				$"{Name} is missing required field 'Value'."
			);

			return;
		}

		// Matching is an exact, case-sensitive string switch. For example, 'float' lands in
		// default and adds an unknown-type error, while Vector2D is checked exactly like Vector2.
		switch (valueField.Value)
		{
			case "Float":
				BasicType.Float.ValidateNode(value, ref ctx);
				break;
			case "Angle":
				Angle.Instance.ValidateNode(value, ref ctx);
				break;
			case "Vector2":
				Vector2.Instance.ValidateNode(value, ref ctx);
				break;
			case "Vector3":
				Vector3.Instance.ValidateNode(value, ref ctx);
				break;
			case "Vector4":
				Vector4.Instance.ValidateNode(value, ref ctx);
				break;
			case "Color":
				Color.Instance.ValidateNode(value, ref ctx);
				break;
			case "Int":
				BasicType.Int.ValidateNode(value, ref ctx);
				break;
			case "IntVector2":
				IntVector2.Instance.ValidateNode(value, ref ctx);
				break;
			case "IntVector3":
				IntVector3.Instance.ValidateNode(value, ref ctx);
				break;
			case "IntVector4":
				IntVector4.Instance.ValidateNode(value, ref ctx);
				break;
			case "Vector2D":
				Vector2.Instance.ValidateNode(value, ref ctx);
				break;
			case "Vector3D":
				Vector3.Instance.ValidateNode(value, ref ctx);
				break;
			case "Vector4D":
				Vector4.Instance.ValidateNode(value, ref ctx);
				break;
			case "IntVector2D":
				IntVector2.Instance.ValidateNode(value, ref ctx);
				break;
			case "IntVector3D":
				IntVector3.Instance.ValidateNode(value, ref ctx);
				break;
			case "IntVector4D":
				IntVector4.Instance.ValidateNode(value, ref ctx);
				break;

			default:
				ctx.AddError(group, $"Unknown FlexValue value type '{valueField.Value}'.");
				break;
		}
	}
}
