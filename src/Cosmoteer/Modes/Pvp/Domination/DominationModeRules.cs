/*
 * Declares the validation schemas for the domination PvP mode and its nested groups: capture
 * points, map styles, spawn points and per-map doodad counts. DominationModeRules extends the
 * shared PvP required table and refers to the other schemas through their singleton Instance
 * fields. A mode definition is therefore checked by descending from the mode into its map styles,
 * capture-point types and spawn point. DoodadTypeCount is the one schema with custom logic: it
 * accepts either a named group or a short positional list.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
using static ObjectText.Analyzer.Cosmoteer.Generators.Simulation.SimSpawner;
using ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp.Domination;

sealed class CapturePointRules : GroupValidatable
{
    public static readonly CapturePointRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        ["Radius"] = BasicType.Float,
        ["TimeToCapture"] = Time.Instance,
        ["TimeToUncapture"] = Time.Instance,
        ["IncomeRate"] = BasicType.Float,
        ["CaptureBonus"] = BasicType.Float,
        ["MinDistanceBuffer"] = BasicType.Float,
        ["AreaExpand"] = BasicType.Float,
        ["Circle"] = CircleRenderer.Instance,
        ["ProgressCircle"] = CircleRenderer.Instance,
        ["TextYOffset"] = BasicType.Float,
        ["TextFadeZoomRange"] = Range.Instance(BasicType.Float),
        ["MinimapThicknessScale"] = BasicType.Float,
        ["ProgressCircleTransitionDuration"] = Time.Instance,
        ["ColorTransitionDuration"] = Time.Instance,
        ["TransitionColorMultiply"] = Color.Instance,
        ["NeutralIcon"] = Sprite.Instance,
        ["OwnedIcon"] = Sprite.Instance,
        ["AlertSound"] = ISoundEffect.Instance,
        ["ActivateSound"] = ISoundEffect.Instance,
        ["DeactivateSound"] = ISoundEffect.Instance,
    });

    /// <summary>
    /// RandomGenerators is the only optional key for a capture point; every other setting is
    /// required.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        ["RandomGenerators"] = BasicType.Array(SimulationGenerator.Instance),
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "CapturePoint";
}

sealed class DominationMapRules : GroupValidatable
{
    public static readonly DominationMapRules Instance = new();

    /// <summary>
    /// CapturePointTypeCounts and StartingCapturePointTypeCountsPerTeam are plain int arrays; this
    /// schema doesn't compare their lengths with CapturePointTypes or with Teams.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        ["NameKey"] = KeyString.Instance,
        ["DescriptionKey"] = KeyString.Instance,
        ["Teams"] = BasicType.Int,
        ["CapturePointTypeCounts"] = BasicType.Array(BasicType.Int),
        ["StartingCapturePointTypeCountsPerTeam"] = BasicType.Array(BasicType.Int),
    });

    /// <summary>
    /// Elements are checked by DoodadTypeCount, which accepts either a group or a positional list.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        ["DoodadTypeCounts"] = BasicType.Array(DoodadTypeCount.Instance),
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "DominationMap";
}

sealed class DominationModeRules : PvpModeRules
{
    public static readonly DominationModeRules Instance = new DominationModeRules();

    /// <summary>
    /// Seeds a new dictionary with the shared PvP table, and the initializer's indexer assignments
    /// then add the domination keys. A key already present in BaseRequired would be overwritten,
    /// not rejected.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired)
    {
        ["Icon"] = Sprite.Instance,
        ["IncomeInterval"] = Time.Instance,
        ["SpawnSeparationRadiusFactor"] = BasicType.Float,
        ["JunkDamageFractionPerTick"] = BasicType.Float,
        ["JunkDamageChancePerTick"] = BasicType.Float,
        ["PerimeterDistance"] = BasicType.Float,
        ["MapStyles"] = BasicType.Array(DominationMapRules.Instance),
        ["CapturePointTypes"] = BasicType.Array(CapturePointRules.Instance),
        ["SpawnPointType"] = SpawnPointRules.Instance,
    });

    public override string Name => "DominationMode";
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}

sealed class DoodadTypeCount : NullableValidatable
{
    public static readonly DoodadTypeCount Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        ["DoodadID"] = ID<DoodadRules>.Instance,
        ["Count"] = BasicType.Int,
    });

    /// <summary>
    /// Conditions is the only entry that may be omitted, in group form or as a missing third list
    /// item.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>()
    {
        ["Conditions"] = SpawnConditions.Instance,
    });

    public override string Name => "DoodadTypeCount";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    /// <summary>
    /// Dispatches on the runtime node kind. A GroupNode is checked key by key against the tables
    /// above, and a ListNode is checked by position. Any other node adds one error and is not
    /// examined further.
    /// </summary>
    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {
        if (childInfo.Child is GroupNode group)
        {
            // Rewraps the group with the incoming context so that ValidateAllNodes can match
            // DoodadID, Count and Conditions by name.
            ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(group, childInfo.Context), ref ctx);
        }
        else if (childInfo.Child is ListNode list)
        {
            // Materialized into a list so that the count check and indexed access below read the
            // children once; the Select only changes the wrapper's child type to INode.
            List<ParentNode.ChildWithContext<INode>> items = list
                .GetChildrenWithContext(ref ctx, childInfo.Context)
                .Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context))
                .ToList();

            // DoodadID and Count are both mandatory, so a list of 0 or 1 items gets a single error
            // and none of its items is validated.
            if (items.Count < 2)
            {
                ctx.AddError(childInfo.Child, $"Unable to deserialize a {this.Name} from {items.Count} itmes, expected 2 or 3 items.");
            }
            else
            {
                // Position fixes the meaning: item 0 is the doodad ID, item 1 the count, and a
                // third item, when present, the spawn conditions. Only the first three items are
                // examined.
                Data.ID<DoodadRules>.Instance.ValidateNode(items[0], ref ctx);
                BasicType.Int.ValidateNode(items[1], ref ctx);
                if (items.Count > 2)
                {
                    SpawnConditions.Instance.ValidateNode(items[2], ref ctx);
                }
            }
        }
        else
        {
            // Reports the node's runtime type name so that the error shows what was written
            // instead of a group or a list.
            ctx.AddError(childInfo.Child, $"Unable to deserialize a {this.Name} from '{childInfo.Child.GetType().Name}', must be GroupNode or ListNode.");
        }
    }
}

sealed class SpawnPointRules : GroupValidatable
{
    public static readonly SpawnPointRules Instance = new();

    /// <summary>
    /// Shares Radius, MinDistanceBuffer, AreaExpand, Circle and MinimapThicknessScale with
    /// BuildAreaRules and CapturePointRules, and adds per-tick enemy damage settings.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        ["Radius"] = BasicType.Float,
        ["SightRadius"] = BasicType.Float,
        ["EnemyDamageFractionPerTick"] = BasicType.Float,
        ["EnemyDamageChancePerTick"] = BasicType.Float,
        ["MinDistanceBuffer"] = BasicType.Float,
        ["AreaExpand"] = BasicType.Float,
        ["Circle"] = CircleRenderer.Instance,
        ["MinimapThicknessScale"] = BasicType.Float,
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    public override string Name => "SpawnPoint";
}
