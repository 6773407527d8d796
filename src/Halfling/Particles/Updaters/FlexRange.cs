/*
 * Validates a typed range whose bounds are checked against a type named in its own ValueType
 * field. Validate first picks the group to read from: the child itself, or its parent when the
 * child is not a group. It then requires ValueType to be a field and FromValue and ToValue to be
 * present. Finally it runs the matching type validator on both bounds. Every structural problem
 * adds one error to the shared Context and returns at once.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class FlexRange : Validatable
{
	public static FlexRange Instance = new();

	public override string Name => "FlexRange";

	protected override void Validate(
		ParentNode.ChildWithContext<INode> childInfo,
		ref Context ctx
	)
	{
		// A non-group child falls back to its parent group, so the range fields can sit directly
		// beside the other fields of the enclosing group.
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

		// If ValueType is not in the chosen group, the child's parent is tried and becomes the
		// group. FromValue and ToValue are then read from the same level as ValueType.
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

		// ValueType must be a plain field, because its string value selects the validator in the
		// switch below.
		if (valueType.Child is not FieldNode valueField)
		{
			ctx.AddError(
				group,
				$"Unable to deserialize type of {Name} from Non-FieldNode '{valueType.Child.GetType().Name}'."
			);

			return;
		}

		// FromValue is checked before ToValue, so when both are missing only FromValue is
		// reported.
		if (!group.TryGetNode(ref ctx, "FromValue", childInfo.Context, out var fromValue))
		{
			ctx.AddError(
				group,
				$"{Name} is missing required field 'FromValue'."
			);

			return;
		}

		if (!group.TryGetNode(ref ctx, "ToValue", childInfo.Context, out var toValue))
		{
			ctx.AddError(
				group,
				$"{Name} is missing required field 'ToValue'."
			);

			return;
		}
		// Each D-suffixed name reuses the validator of the plain name; for example, ValueType
		// Vector3D checks both bounds with Vector3.Instance. An unknown name adds one error and
		// leaves both bounds unchecked.
		switch (valueField.Value)
		{
			case "Float":
				BasicType.Float.ValidateNode(fromValue, ref ctx);
				BasicType.Float.ValidateNode(toValue, ref ctx);
				break;
			case "Angle":
				Angle.Instance.ValidateNode(fromValue, ref ctx);
				Angle.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "Vector2":
				Vector2.Instance.ValidateNode(fromValue, ref ctx);
				Vector2.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "Vector3":
				Vector3.Instance.ValidateNode(fromValue, ref ctx);
				Vector3.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "Vector4":
				Vector4.Instance.ValidateNode(fromValue, ref ctx);
				Vector4.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "Color":
				Color.Instance.ValidateNode(fromValue, ref ctx);
				Color.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "Int":
				BasicType.Int.ValidateNode(fromValue, ref ctx);
				BasicType.Int.ValidateNode(toValue, ref ctx);
				break;
			case "IntVector2":
				IntVector2.Instance.ValidateNode(fromValue, ref ctx);
				IntVector2.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "IntVector3":
				IntVector3.Instance.ValidateNode(fromValue, ref ctx);
				IntVector3.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "IntVector4":
				IntVector4.Instance.ValidateNode(fromValue, ref ctx);
				IntVector4.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "Vector2D":
				Vector2.Instance.ValidateNode(fromValue, ref ctx);
				Vector2.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "Vector3D":
				Vector3.Instance.ValidateNode(fromValue, ref ctx);
				Vector3.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "Vector4D":
				Vector4.Instance.ValidateNode(fromValue, ref ctx);
				Vector4.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "IntVector2D":
				IntVector2.Instance.ValidateNode(fromValue, ref ctx);
				IntVector2.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "IntVector3D":
				IntVector3.Instance.ValidateNode(fromValue, ref ctx);
				IntVector3.Instance.ValidateNode(toValue, ref ctx);
				break;
			case "IntVector4D":
				IntVector4.Instance.ValidateNode(fromValue, ref ctx);
				IntVector4.Instance.ValidateNode(toValue, ref ctx);
				break;

			default:
				ctx.AddError(group, $"Unknown FlexRange value type '{valueField.Value}'.");
				break;
		}
	}
}
