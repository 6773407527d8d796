/*
 * Validates a ships spawner and the nested shapes it uses: single ship entries, selection
 * criteria, initial commands and per-tag AI settings. ShipSpawner combines the shared spawner
 * tables with ship options and one required alternative group. Its Validate override runs the
 * table checks and then checks the InitialShipCommand and AI children by hand, since neither
 * appears in its tables. The nested classes are singletons referenced from those tables and from
 * Validate, so a ship definition is checked by walking from the outer group into each nested
 * validator.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Names;
using ObjectText.Analyzer.Cosmoteer.Ships.AI;
using ObjectText.Nodes;
using ObjectText.Misc;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

internal sealed class ShipSpawner : SimObjectSpawner
{
    public static readonly ShipSpawner Instance = new();

    public override string Name => "Ships";

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(BaseOptional)
    {
        ["Features"] = GameEnums.SpawnedShipFeatures,
        ["RememberPhysicalState"] = BasicType.Bool,
        ["RememberResourcesAndCrew"] = BasicType.Bool,
        ["Fame"] = BasicType.Int
    }.AsReadOnly();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// AIByTag and InitialShipCommandByTag key their values by BuiltinShipTag ID. FamePerTier and
    /// MaxFamePerTier map an integer tier to an integer range, with Tier and Fame or MaxFame passed
    /// as the key and value names.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new Dictionary<string, Validatable>(BaseOptionalNullable)
    {
        ["AIByTag"] = BasicType.Dictionary(ID<BuiltinShipTag>.Instance, AIInfo.Instance, "Key", "Value"),
        ["Allegiance"] = GameEnums.ShipAllegiance,
        ["InitToMax"] = BasicType.Bool,
        ["SpawnCrew"] = BasicType.Bool,
        ["NameGenerator"] = NameGenerator.Instance,
        ["MaxNameLength"] = BasicType.Int,
        ["MaxFame"] = BasicType.Int,
        ["FamePerTier"] = BasicType.Dictionary(BasicType.Int, Range.Instance(BasicType.Int), "Tier", "Fame"),
        ["MaxFamePerTier"] = BasicType.Dictionary(BasicType.Int, Range.Instance(BasicType.Int), "Tier", "MaxFame"),
        ["RandomHealthRange"] = Range.Instance(BasicType.Float),
        ["ResourceLoadout"] = BasicType.Array(ResourceTypeLoadoutRules.Instance),
        ["Labels"] = BasicType.Array(BasicType.String),
        ["InitialShipCommandByTag"] = BasicType.Dictionary(ID<BuiltinShipTag>.Instance, ShipCommand.Instance, "Key", "Value")
    }.AsReadOnly();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    /// <summary>
    /// One group of three names and three validators, matched by index: Ship takes a single
    /// ShipInfo, Ships an array of them, and ShipCriteria a criteria block.
    /// </summary>
    private static readonly (string[], Validatable[])[] _requiredAlternativePairs =
    [
        (["Ship", "Ships", "ShipCriteria"], [ShipInfo.Instance, BasicType.Array(ShipInfo.Instance), ShipCriteria.Instance])
    ];
    protected override (string[], Validatable[])[] RequiredAlternativePairs => _requiredAlternativePairs;

    /// <summary>
    /// Runs the table checks first, then validates the two extra children by hand. A non-group node
    /// is reported and ends validation, because no child can be looked up in it.
    /// </summary>
    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
    {
        if (childInfo.Child is not GroupNode parentNode)
        {
            ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
            return;
        }
        
        ValidateAllNodes(new ChildWithContext<ParentNode>(parentNode, childInfo.Context), ref ctx);
        
        // InitialShipCommand is optional; when present it is checked with the same ShipCommand
        // rules used for InitialShipCommandByTag values.
        if (parentNode.TryGetNode(ref ctx, "InitialShipCommand", childInfo.Context, out var commandNode))
        {
            ShipCommand.Instance.ValidateNode(commandNode, ref ctx);
        }

        if (parentNode.TryGetNode(ref ctx, "AI", childInfo.Context, out var aiNode))
        {
            // The whole AI node is validated as AIParameters first, then inspected separately for
            // its Type and PatrolOriginTag children.
            AIParameters.Instance.ValidateNode(aiNode, ref ctx);

            // Type and PatrolOriginTag can only be read from a group, so a non-group AI value gets
            // one error and the remaining AI checks are skipped.
            if (aiNode.Child is not GroupNode aiGroup)
            {
                ctx.AddError(aiNode.Child, $"Unable to deserialize an AI from Non-GroupNode '{aiNode.Child.GetType().Name}'.");
                return;
            }
            
            // Type is mandatory inside AI. A present value must be a ShipAIRules ID, and a missing
            // one is reported against the AI node itself.
            if (aiGroup.TryGetNode(ref ctx, "Type", aiNode.Context, out var typeNode))
            {
                ID<ShipAIRules>.Instance.ValidateNode(typeNode, ref ctx);
            }
            else
            {
                ctx.AddError(aiNode.Child, "AI is missing required node 'Type'.");
            }

            // PatrolOriginTag is optional and uses the same SpawnedObjectSearch check as a
            // command's TargetsTag.
            if (aiGroup.TryGetNode(ref ctx, "PatrolOriginTag", aiNode.Context, out var patrolNode))
            {
                SpawnedObjectSearch.Instance.ValidateNode(patrolNode, ref ctx);
            }
        }
    }

    /// <summary>
    /// Validates one ship entry, written either as a bare ship ID or as a parent node with ShipID
    /// and an optional ChanceWeight.
    /// </summary>
    internal sealed class ShipInfo : NullableValidatable
    {
        public static readonly ShipInfo Instance = new();

        public override string Name => "ShipInfo";

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new Dictionary<string, Validatable>
        {
            ["ShipID"] = ID<BuiltinShipRules>.Instance
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new Dictionary<string, Validatable>
        {
            ["ChanceWeight"] = BasicType.Float
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

        /// <summary>
        /// Chooses by node kind: a field is checked directly as a BuiltinShipRules ID, a parent
        /// node is checked against the tables, and any other kind is an error.
        /// </summary>
        protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
        {
            if (childInfo.Child is FieldNode fieldNode)
            {
                ID<BuiltinShipRules>.Instance.ValidateNode(childInfo, ref ctx);
                return;
            }

            if (childInfo.Child is ParentNode parentNode)
            {
                ValidateAllNodes(new(parentNode, childInfo.Context), ref ctx);
                return;
            }

            ctx.AddError(childInfo.Child, $"Unable to deserilaize a ShipInfo from Non-ParentNode '{childInfo.Child.GetType().Name}'.");
        }
    }

    /// <summary>
    /// Validates a block that chooses ships by criteria instead of naming them. It takes boolean
    /// switches for tier and faction selection, plus optional faction IDs, tier and difficulty
    /// ranges, ship tags and a tier remap table.
    /// </summary>
    internal sealed class ShipCriteria : NullableGroupValidatable
    {
        public static readonly ShipCriteria Instance = new();

        public override string Name => "ShipCriteria";

        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>
        {
            ["UseLocalFactionWeights"] = BasicType.Bool,
            ["UseLocalTier"] = BasicType.Bool,
            ["UseEvenTierDistribution"] = BasicType.Bool,
            ["UseTierField"] = BasicType.Bool,
            ["AllowTierRangeExpansion"] = BasicType.Bool,
            ["UseEvenShipTypeDistribution"] = BasicType.Bool
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        /// <summary>
        /// FleetTierRemapTable maps an original integer tier to an array of integer arrays, with
        /// OriginalTier and NewTiers passed as the key and value names.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new Dictionary<string, Validatable>
        {
            ["Factions"] = BasicType.Array(ID<Factions.FactionRules>.Instance),
            ["Tier"] = Range.Instance(BasicType.Int),
            ["Difficulty"] = Range.Instance(BasicType.Int),
            ["Tags"] = BasicType.HashSet(ID<BuiltinShipTag>.Instance),
            ["FleetTierRemapTable"] = BasicType.Dictionary(BasicType.Int, BasicType.Array(BasicType.Array(BasicType.Int)), "OriginalTier", "NewTiers")
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    }

    /// <summary>
    /// Validates a ship command group. Type, a ShipCommandType enum value, and TargetsTag are both
    /// required, while InitialSpeed and SuppressNoTagTargetFound are optional.
    /// </summary>
    internal sealed class ShipCommand : GroupValidatable
    {
        public static readonly ShipCommand Instance = new();

        public override string Name => "ShipCommand";

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new Dictionary<string, Validatable>
        {
            ["Type"] = GameEnums.ShipCommandType,
            ["TargetsTag"] = SpawnedObjectSearch.Instance
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>
        {
            ["InitialSpeed"] = BasicType.Float,
            ["SuppressNoTagTargetFound"] = BasicType.Bool
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Validates one AIByTag value. A ShipAIRules Type is required, and PatrolOriginTag is
    /// optional, as in the AI child that ShipSpawner.Validate checks by hand.
    /// </summary>
    internal sealed class AIInfo : GroupValidatable
    {
        public static readonly AIInfo Instance = new();

        public override string Name => "AIInfo";

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new Dictionary<string, Validatable>
        {
            ["Type"] = ID<ShipAIRules>.Instance,
            [""] = AIParameters.Instance
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>
        {
            ["PatrolOriginTag"] = SpawnedObjectSearch.Instance
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }
}
