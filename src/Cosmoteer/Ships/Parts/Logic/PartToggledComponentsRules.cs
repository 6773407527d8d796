/*
 * Validates a ToggledComponents leaf, which holds a group of nested part components behind a
 * required Toggle ID. Validate requires a group node and runs the inherited ValidateAllNodes over
 * it. It then locates the Components child through TryGetComponents, following a reference if
 * needed, and validates each nested entry as a full part component.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartToggledComponentsRules : PartComponentRules.Leaf
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			{ "Toggle", ID<PartComponentRules>.Instance }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
		{
			{ "Invert", BasicType.Bool },
			{ "IncludeInBlueprints", GameEnums.IncludeInBlueprintsMode }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	public static readonly PartToggledComponentsRules Instance = new();
	public override string Name => "ToggledComponents";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		// A node that is not a group is reported once, and none of its contents are checked.
		if (childInfo.Child is not GroupNode singleNode)
		{
			ctx.AddError(childInfo.Child,
				$"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'.");

			return;
		}

		ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(singleNode, childInfo.Context), ref ctx);

		// On false, TryGetComponents has already added its own error, except when a reference has
		// no final target, so validation just stops.
		if (!TryGetComponents(ref ctx, singleNode, childInfo, out var componentsNode, out var components))
		{
			return;
		}

		// Children are copied into a list together with their inheritance contexts before the
		// loop, so the enumeration finishes before any child is validated through ctx.
		foreach (var c in components.GetChildrenWithContext(ref ctx, componentsNode.Context)
			         .Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList())
		{
			if (c.Child is VoidNode)
			{
				continue;
			}

			// Each entry goes through the same PartComponentRules dispatcher used for top-level
			// components, so nested components get identical checks.
			PartComponentRules.Instance.ValidateNode(c, ref ctx);
		}
	}

	/// <summary>
	/// Resolves Components in three ways. An inline group is returned with its own context. A
	/// reference is followed to its final target, which must be a group. Any other node kind is
	/// reported with its file path. The components out parameter is set to null first so that it is
	/// defined on every false return.
	/// </summary>
	private static bool TryGetComponents(ref Context ctx, GroupNode group,
		ParentNode.ChildWithContext<INode> childInfo, out ParentNode.ChildWithContext<INode> componentsNode,
		out GroupNode components)
	{
		components = null;

		if (!group.TryGetNode(ref ctx, "Components", childInfo.Context, out componentsNode))
		{
			ctx.AddError(childInfo.Child, "ToggledComponents is missing required node 'Components'.");

			return false;
		}

		if (componentsNode.Child is GroupNode c)
		{
			components = c;

			return true;
		}

		if (componentsNode.Child is not ReferenceNode reference)
		{
			ctx.AddError(childInfo.Child,
				$"Node at path {childInfo.Child.GetPathWithFile(ref ctx)}/Components must be a GroupNode.");

			return false;
		}

		var node = reference.FindFinalTarget(ref ctx, componentsNode.Context, out InheritanceContext? targetContext);

		if (node is null)
		{
			return false;
		}

		if (node is not GroupNode resolvedComponents)
		{
			ctx.AddError(node, $"Reference target is not a valid 'Components'.");

			return false;
		}

		components = resolvedComponents;
		// The target's inheritance context replaces the reference's, so the caller reads the
		// nested components in the context where the group is defined rather than where it was
		// referenced.
		componentsNode = new(resolvedComponents, targetContext);

		return true;
	}
}
