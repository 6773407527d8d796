/*
 * Validates a spawned-object search, which can be written in two forms. As a bare field, it is one
 * spawner ID reference. As a group, it needs a Tag and may narrow the search by mode, faction set,
 * or opposing factions only. Validate dispatches on the node kind and reports any other kind as an
 * error.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Factions;
using ObjectText.Misc;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

internal sealed class SpawnedObjectSearch : Validatable
{
    public static readonly SpawnedObjectSearch Instance = new();

    /// <summary>
    /// In the group form, Tag is required and must reference a SimObjectSpawner ID.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "Tag", ID<SimObjectSpawner>.Instance }
    });

    /// <summary>
    /// OnlyFactions is a hash set of FactionRules IDs, and Mode must be a SpawnedObjectSearchMode
    /// enum value.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        { "Mode", GameEnums.SpawnedObjectSearchMode },
        { "OnlyFactions", BasicType.HashSet(ID<FactionRules>.Instance) },
        { "OnlyOpposingFactions", BasicType.Bool }
    });

    public override string Name => "SpawnedObjectSearch";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Chooses the check from the node's runtime type, so the same key can hold either a single
    /// value or a full group.
    /// </summary>
    protected override void Validate(ChildWithContext<Nodes.INode> childInfo, ref Context ctx)
    {
        switch (childInfo.Child)
        {
            case Nodes.FieldNode:
                // If the node is a field node, it should be a single SimObjectSpawner that references something spawned as the target.
                ID<SimObjectSpawner>.Instance.ValidateNode(childInfo, ref ctx);
                break;
            // The group is wrapped with the caller's context, so its children are checked against
            // the Tag, Mode, OnlyFactions and OnlyOpposingFactions maps and errors report the
            // right location.
            case Nodes.GroupNode g:
                ValidateAllNodes(new ChildWithContext<Nodes.ParentNode>(g, childInfo.Context), ref ctx);
                break;
            // For example, a list node lands here. The error names its type and validation goes
            // on, with no exception thrown.
            default:
                ctx.AddError(childInfo.Child, $"Unable to deserialize a SpawnedObjectSearch from '{childInfo.Child.GetType().Name}', must be FieldNode or GroupNode.");
                break;
        }
    }
}
