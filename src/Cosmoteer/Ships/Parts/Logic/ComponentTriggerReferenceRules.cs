/*
 * Has the same shape as the toggle reference, but for triggers. A bare field names only the
 * component, and the group form adds an optional TriggerID that is checked against trigger
 * providers.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.ComponentTriggerReference;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class ComponentTriggerReferenceRules : Validatable {
	public static readonly ComponentTriggerReferenceRules Instance = new();
	public override string Name => "ComponentTriggerReference";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ ID_, ID<PartComponentRules>.Instance },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable> {
		{ TriggerID_, ID<IComponentTriggerProvider>.Instance },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	/// <summary>
	/// The field case passes childInfo unchanged, so the ID check reports against the original
	/// node. The group case wraps it as a parent node but keeps the same context. Any other node
	/// type gets one error naming its type, and the method returns without throwing.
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
			$"Unable to deserialize a ComponentTriggerReference from '{childInfo.Child.GetType().Name}', must be FieldNode or GroupNode."
		);
	}
}
