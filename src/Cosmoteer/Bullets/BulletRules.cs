/*
 * Checks a bullet definition node and reports problems into the shared Context instead of stopping
 * at the first error. The base class walks the required, optional and nullable tables declared
 * here through ValidateAllNodes. Validate then adds checks the tables cannot express: the shape of
 * the ID string, each entry of Components, and the receivable buff list. Each component is passed
 * to BulletComponentRules.Instance, so the component rule classes in the other files are reached
 * from here.
 */
using ObjectText.Analyzer.Cosmoteer.Bullets.Death;
using ObjectText.Analyzer.Cosmoteer.Bullets.Hits;
using ObjectText.Analyzer.Cosmoteer.Bullets.Physics;
using ObjectText.Analyzer.Cosmoteer.Bullets.Targeting;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Buffs;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using ObjectText.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObjectText.Analyzer.Cosmoteer.Bullets;

internal sealed class BulletRules : NullableValidatable
{
	public override string Name => "Bullet";

	public static readonly BulletRules Instance = new BulletRules();
	public BulletRules() { }

	/// <summary>
	/// Keys that must appear on every bullet. Speed takes a range of modifiable floats rather than
	/// a single value, while Range takes only a single modifiable float.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "ID", ID<BulletRules>.Instance },
		{ "Range", ModifiableFloat.Instance },
		{ "Speed", Range.Instance(ModifiableFloat.Instance) }
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "ForgetTarget", BasicType.Bool },
		{ "RandomRotation", BasicType.Bool },
		{ "IdealRadius", Range.Instance(ModifiableFloat.Instance) }
	});
	/// <summary>
	/// The three tables are static, so every instance shares them and reaches them only through the
	/// overrides below.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
	{
		{ "OtherIDs", BasicType.Array(ID<BulletRules>.Instance) },
		{ "IdealRange", Range.Instance(ModifiableFloat.Instance) }
	});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		// A non-group node has no named children to look up, so one error is recorded and every
		// later check is skipped.
		if (childInfo.Child is not GroupNode parent)
		{
			ctx.AddError(childInfo.Child, $"Unable to deserialize a Bullet from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
			return;
		}

		// The table-driven checks run first, and the custom checks below still run afterward, so
		// both kinds of error are reported together.
		ValidateAllNodes((parent, childInfo.Context), ref ctx);

		if (parent.TryGetNode(ref ctx, "ID", childInfo.Context, out var id) &&
			id.Child is FieldNode idField)
		{
			// Only the first dot counts, so "abc.gun.mk2" passes with the separator at index 3.
			int authorNameSeparator = idField.Value.IndexOf('.');

			// The dot must not be first or last. "abc.gun" gives 3 with length 7 and passes.
			// ".gun" gives 0 and fails, "abc." gives 3 against a limit of 3 and fails, and no dot
			// gives -1 and fails.
			if (authorNameSeparator is < 1 || authorNameSeparator >= (idField.Value.Length - 1))
				ctx.AddError(idField, $"Bullet ID '{idField.Value}' must be in the form of 'author_name.part_name'.");
		}

		if (parent.TryGetNode(ref ctx, "Components", childInfo.Context, out var components) &&
			components.Child is GroupNode componentsGroup)
		{
			foreach (var componentNode in componentsGroup.GetChildrenWithContext(ref ctx, components.Context))
			{
				// VoidNode entries are skipped without an error and are never handed to the
				// component rules.
				if (componentNode.Child is VoidNode)
					continue;

				BulletComponentRules.Instance.ValidateNode(componentNode, ref ctx);
			}
		}
		else
		{
			// The out value is read even when the lookup failed: a null Child means Components is
			// absent, and any other Child means it exists but is not a group.
			ctx.AddError(childInfo.Child, components.Child == null
				? $"Bullet is missing required node 'Components'."
				: $"Node at path {childInfo.Child.GetPathWithFile(ref ctx)}/Components must be a GroupNode.");
		}

		// ReceivableBuffs takes precedence. ReceivableBuffIDs is looked up only when
		// ReceivableBuffs is absent, so if both are present only the first is checked. Either one
		// must be a set of buff IDs.
		if (parent.TryGetNode(ref ctx, "ReceivableBuffs", childInfo.Context, out var receivableBuffs))
			BasicType.HashSet(ID<BuffType>.Instance).ValidateNode(receivableBuffs, ref ctx);
		else if (parent.TryGetNode(ref ctx, "ReceivableBuffIDs", childInfo.Context, out var receivableBuffIDs))
			BasicType.HashSet(ID<BuffType>.Instance).ValidateNode(receivableBuffIDs, ref ctx);
	}
}
