/*
 * Validates a value that is written either as one bare field or as a group. A group holds
 * BaseValue, optional MinValue and MaxValue, an optional-nullable Modifiers array of ValueModifier
 * entries, and flat Buff, Status and EffectScale keys. Each subclass passes the element validator
 * to the constructor, and the three key tables are built from it once per instance. The tables are
 * exposed through sealed overrides, so subclasses only choose the element type. Validate picks the
 * path by node kind.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Buffs;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using static ObjectText.Analyzer.BasicType;

/// <summary>
/// For example, ModifiableFloat passes BasicType.Float, so a bare field and BaseValue, MinValue and
/// MaxValue are all checked as floats.
/// </summary>
internal abstract class ModifiableValue : NullableValidatable
{
	/// <summary>
	/// This element validator serves both the bare field case in Validate and the three value keys
	/// in the group tables.
	/// </summary>
	private Validatable Type;
	private readonly ReadOnlyDictionary<string, Validatable?> _required;
	private readonly ReadOnlyDictionary<string, Validatable?> _optional;
	private readonly ReadOnlyDictionary<string, Validatable?> _optionalNullable;
	protected ModifiableValue(Validatable Type)
	{
		this.Type = Type;
		_required = new ReadOnlyDictionary<string, Validatable?>(
			new Dictionary<string, Validatable?>
			{
				{ "BaseValue", this.Type }
			});
		_optional = new ReadOnlyDictionary<string, Validatable?>(
			new Dictionary<string, Validatable?>
			{
				{ "MinValue", this.Type },
				{ "MaxValue", this.Type }
			});
		// Modifiers sits in its own table, which the base reads through OptionalNullableNodes and
		// not through OptionalNodes.
		_optionalNullable = new ReadOnlyDictionary<string, Validatable?>(
			new Dictionary<string, Validatable?> { { "Modifiers", Array(ValueModifier.Instance) } });
	}

	protected sealed override ReadOnlyDictionary<string, Validatable?> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNullableNodes =>
		_optionalNullable;
	/// <summary>
	/// A FieldNode is checked as one element. A GroupNode is first checked against the key tables
	/// and then for the flat keys. Any other node kind gets one error.
	/// </summary>
	protected sealed override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			case FieldNode:
				Type.ValidateNode(childInfo, ref ctx);
				break;
			case GroupNode n:
				ValidateAllNodes(
					new ParentNode.ChildWithContext<ParentNode>(n, childInfo.Context), ref ctx);
				// The flat Buff, Status and EffectScale fields are only checked when no Modifiers
				// node is present; with one, they are skipped here.
				if (n.TryGetNode(ref ctx, "Modifiers", childInfo.Context, out _))
					return;
				// BuffMode, BuffMinValue and BuffMaxValue are only checked when BuffType is
				// present. Without it, this step passes over them.
				if (n.TryGetNode(ref ctx, "BuffType", childInfo.Context, out ParentNode.ChildWithContext<INode> buffType))
				{
					Data.ID<BuffType>.Instance.ValidateNode(buffType, ref ctx);
					if (n.TryGetNode(ref ctx, "BuffMode", childInfo.Context, out ParentNode.ChildWithContext<INode> buffMode))
						GameEnums.ValueModificationMode.ValidateNode(buffMode, ref ctx);
					if (n.TryGetNode(ref ctx, "BuffMinValue", childInfo.Context, out ParentNode.ChildWithContext<INode> minValue))
						BasicType.Float.ValidateNode(minValue, ref ctx);
					if (n.TryGetNode(ref ctx, "BuffMaxValue", childInfo.Context, out ParentNode.ChildWithContext<INode> maxValue))
						BasicType.Float.ValidateNode(maxValue, ref ctx);
				}
				// StatusType uses the same BuffType ID rule as BuffType. Its Mode, MinValue and
				// MaxValue keys likewise depend on StatusType being present.
				if (n.TryGetNode(ref ctx, "StatusType", childInfo.Context, out ParentNode.ChildWithContext<INode> statusType))
				{
					Data.ID<BuffType>.Instance.ValidateNode(statusType, ref ctx);
					if (n.TryGetNode(ref ctx, "StatusMode", childInfo.Context, out ParentNode.ChildWithContext<INode> statusMode))
						GameEnums.ValueModificationMode.ValidateNode(statusMode, ref ctx);
					if (n.TryGetNode(ref ctx, "StatusMinValue", childInfo.Context, out ParentNode.ChildWithContext<INode> minValue))
						BasicType.Float.ValidateNode(minValue, ref ctx);
					if (n.TryGetNode(ref ctx, "StatusMaxValue", childInfo.Context, out ParentNode.ChildWithContext<INode> maxValue))
						BasicType.Float.ValidateNode(maxValue, ref ctx);
				}
				// EffectScaleMode is only checked when EffectScaleExponent exists.
				if (n.TryGetNode(ref ctx, "EffectScaleExponent", childInfo.Context, out ParentNode.ChildWithContext<INode> exponent))
				{
					BasicType.Float.ValidateNode(exponent, ref ctx);
					if (n.TryGetNode(ref ctx, "EffectScaleMode", childInfo.Context, out ParentNode.ChildWithContext<INode> scaleMode))
						GameEnums.ValueModificationMode.ValidateNode(scaleMode, ref ctx);
				}
				break;
			// For example, a ListNode lands here and nothing inside it is checked.
			default:
				ctx.AddError(
					childInfo.Child,
					"Unable to deserialize a ModifiableValue from '" +
					childInfo.Child.GetType().Name + "', must be FieldNode or GroupNode.",
					null);
				return;
		}
	}
}
