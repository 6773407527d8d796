/*
 * Validates a reference to a toggle on another part component, written either as a bare field or
 * as a group. A bare field is taken as the component ID alone, while a group must hold ID and may
 * add ToggleID; both are checked against the two tables below.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.ComponentToggleReference;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class ComponentToggleReferenceRules : Validatable {
	public static readonly ComponentToggleReferenceRules Instance = new();
	public override string Name => "ComponentToggleReference";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ ID_, ID<PartComponentRules>.Instance },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable> {
		{ ToggleID_, ID<IComponentToggleProvider>.Instance },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	/// <summary>
	/// Dispatches on the node's runtime type. A field whose value names a component goes straight
	/// to the part-component ID check, while a group holding ID and ToggleID is checked entry by
	/// entry against the required and optional tables.
	/// </summary>
	protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx) {
		if (childInfo.Child is FieldNode fieldNode) {
			ID<PartComponentRules>.Instance.ValidateNode(childInfo, ref ctx);
			return;
		}
		if (childInfo.Child is GroupNode groupNode) {
			ValidateAllNodes(new ChildWithContext<ParentNode>(groupNode, childInfo.Context), ref ctx);
			return;
		}
		ctx.AddError(childInfo.Child,
			$"Unable to deserialize a ComponentToggleReference from '{childInfo.Child.GetType().Name}', must be FieldNode or GroupNode."
		);
	}
}
