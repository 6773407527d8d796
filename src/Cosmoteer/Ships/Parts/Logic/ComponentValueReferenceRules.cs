/*
 * Validates a reference to a value exposed by another part component. It is accepted either as a
 * bare component ID or as a group with a required ID and an optional ValueID.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.ComponentValueReference;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class ComponentValueReferenceRules : Validatable {
	public static readonly ComponentValueReferenceRules Instance = new();
	public override string Name => "ComponentValueReference";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ ID_, ID<PartComponentRules>.Instance },
	});
	/// <summary>
	/// ValueID is checked with ID&lt;float&gt;, not with the part-component ID check used for ID.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable> {
		{ ValueID_, ID<float>.Instance },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	/// <summary>
	/// Only FieldNode and GroupNode are accepted. The group path validates the entries of the group
	/// itself, so the required ID must sit inside that group. Any other node type adds one error
	/// and stops.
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
			$"Unable to deserialize a ComponentValueReference from '{childInfo.Child.GetType().Name}', must be FieldNode or GroupNode."
		);
	}
}
