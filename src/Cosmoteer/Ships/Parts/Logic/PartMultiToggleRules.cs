/*
 * Validation rules for a MultiToggle leaf and its nested Toggle entries. The outer rules require a
 * Mode from GameEnums.MultiToggleMode and optionally take an array of Toggle entries, a ViaBuffs
 * proxy and Invert. Each array element goes to ToggleRules, whose Validate accepts either a bare
 * field, treated as the toggle reference itself, or a group holding Toggle and optional Invert.
 * Any other node kind is reported as an error, not thrown.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartMultiToggleRules : PartComponentRules.Leaf
{
    /// <summary>
    /// Mode must be one of the values of the MultiToggleMode game enum.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable> { { "Mode", GameEnums.MultiToggleMode } });

    /// <summary>
    /// Toggles is an array whose elements are each validated by ToggleRules.Instance. ViaBuffs is
    /// checked by BuffMultiProxyRules.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional)
    {
        { "Toggles", BasicType.Array(ToggleRules.Instance) }, { "ViaBuffs", BuffMultiProxyRules.Instance },
        { "Invert", BasicType.Bool }
    });

    /// <summary>
    /// Static initializers run in textual order, so _required and _optional are already set when
    /// this instance is created.
    /// </summary>
    public static readonly PartMultiToggleRules Instance = new PartMultiToggleRules();
    public override string Name => "MultiToggle";
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Rules for one element of the Toggles array.
    /// </summary>
    internal sealed class ToggleRules : Validatable
    {
        public static readonly ToggleRules Instance = new ToggleRules();
        public override string Name => "Toggle";

        /// <summary>
        /// The group form must contain Toggle, which is validated as a component toggle reference.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required =
            new(new Dictionary<string, Validatable> { { "Toggle", ComponentToggleReferenceRules.Instance } });

        private static readonly ReadOnlyDictionary<string, Validatable> _optional =
            new(new Dictionary<string, Validatable> { { "Invert", BasicType.Bool } });

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        /// <summary>
        /// Chooses the validation path from the runtime node type of the child, keeping its context
        /// in every branch.
        /// </summary>
        protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
        {
            switch (childInfo.Child)
            {
                // A plain field is shorthand for the Toggle reference, so the whole child goes
                // straight to ComponentToggleReferenceRules and the Invert option is skipped.
                case FieldNode:
                    ComponentToggleReferenceRules.Instance.ValidateNode(childInfo, ref ctx);
                    break;
                // A group is wrapped with the child's original context and passed to
                // ValidateAllNodes, so it is checked as a nested node with Toggle and Invert.
                case GroupNode group:
                    ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(group, childInfo.Context), ref ctx);
                    break;
                // Any other node type adds an error that names the node's runtime type from
                // GetType().Name. Validation then moves on without throwing.
                default:
                    ctx.AddError(childInfo.Child,
                        "Unable to deserialize a Toggle from Non-GroupNode '" + childInfo.Child.GetType().Name + "'.");
                    break;
            }
        }
    }
}
