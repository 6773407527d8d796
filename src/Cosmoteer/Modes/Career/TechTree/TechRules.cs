/*
 * Validates tech tree entries. TechRules passes fixed required and optional key tables to the
 * AlternativeGroupValidatable base, and through RequiredAlternativePairs it supplies key names
 * with matching validators for the editor group, given either singly or as an array. Unlocked
 * toggle choices are checked by the nested ToggleChoice, which accepts either a two-item list or a
 * group node.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game;
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Build;
using ObjectText.Analyzer.Cosmoteer.Ships.Doors;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Misc;
using ObjectText.Nodes;
using ParentNode = ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.TechTree;

sealed class TechRules : AlternativeGroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "ID", ID<TechRules>.Instance },
            { "NameKey", KeyString.Instance },
            { "DescriptionKey", KeyString.Instance },
            { "Cost", BasicType.Int},
        });

    /// <summary>
    /// OtherIDs, UpgradedFrom and Prerequisites all hold TechRules IDs, so techs refer to one
    /// another. The unlock lists are hash sets of part IDs, door IDs and toggle choices.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "OtherIDs", BasicType.Array(ID<TechRules>.Instance) },
            { "Categories", BasicType.Array(ID<TechCategory>.Instance) },
            { "Icon", Sprite.Instance },
            { "SecondaryIcon", Sprite.Instance },
            { "PartsUnlocked", BasicType.HashSet(ID<PartRules>.Instance) },
            { "DoorsUnlocked", BasicType.HashSet(ID<DoorRules>.Instance) },
            { "ToggleChoicesUnlocked", BasicType.HashSet(ToggleChoice.Instance) },

            { "UpgradedFrom", BasicType.HashSet(ID<TechRules>.Instance) },
            { "Prerequisites", BasicType.HashSet(ID<TechRules>.Instance) },
        });

    /// <summary>
    /// Names and validators pair by position. EditorGroup takes one EditorGroupRules ID, and
    /// EditorGroups takes an array of them. The table holds a single tuple.
    /// </summary>
    private static readonly (string[] RequiredAlternative, Validatable[] Instances)[] _requiredAlternative =
    {
        (["EditorGroup", "EditorGroups"], [
            ID<EditorGroupRules>.Instance,
            BasicType.Array(ID<EditorGroupRules>.Instance)
        ])
    };

    public static readonly TechRules Instance = new TechRules();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    protected override (string[], Validatable[])[] RequiredAlternativePairs => _requiredAlternative;

    public override string Name => "Tech";

    /// <summary>
    /// Validates one ToggleChoicesUnlocked entry. PartID sits in a separate OptionalNullableNodes
    /// table that the NullableValidatable base reads.
    /// </summary>
    internal sealed class ToggleChoice : NullableValidatable
    {
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
            new Dictionary<string, Validatable>
            {
                { "ToggleID", ID<PartToggleGuiRules>.Instance },
                { "Mode", BasicType.Int },
            });

        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new ReadOnlyDictionary<string, Validatable>(
            new Dictionary<string, Validatable>
            {
                { "PartID", ID<PartRules>.Instance },
            });

        public static readonly ToggleChoice Instance = new ToggleChoice();

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

        public override string Name => "ToggleChoice";

        protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
        {
            switch (childInfo.Child)
            {
                case ListNode list:
                    // The children are copied into a list so they can be counted and indexed. For
                    // example, a list with two items yields the toggle ID at index 0 and the mode
                    // at index 1.
                    var childrenCwc = list.GetChildrenWithContext(ref ctx, childInfo.Context)
                        .Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
                    // Any other count is reported once and the items are not checked further. The
                    // list form has no slot for PartID.
                    if (childrenCwc.Count != 2)
                    {
                        ctx.AddError(childInfo.Child,
                            $"Unable to deserialize a {Name} from {childrenCwc.Count} itmes, expected 2 items.");
                        break;
                    }

                    ID<PartToggleGuiRules>.Instance.ValidateNode(childrenCwc[0], ref ctx);
                    BasicType.Int.ValidateNode(childrenCwc[1], ref ctx);
                    break;
                case GroupNode group:
                    // The group form is checked key by key against RequiredNodes and the nullable
                    // optional table, so only this form can carry PartID.
                    ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(group, childInfo.Context), ref ctx);
                    break;
                default:
                    // Any node that is neither a list nor a group is rejected, and the error names
                    // its runtime type.
                    ctx.AddError(childInfo.Child,
                        $"Unable to deserialize a {Name} from '{childInfo.Child.GetType().Name}', must be GroupNode or ListNode.");
                    break;
            }
        }
    }
}
