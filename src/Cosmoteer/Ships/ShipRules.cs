/*
 * Defines the rules for a whole ship definition. A large required table covers identity, parts,
 * doors, walls, render layers, blueprint and redprint groups, movement and thruster tuning, sight
 * and jump costs, crew job priorities and category data. A smaller optional table adds extra IDs,
 * drag solvers, scaling, job-to-part links and flags. Nested groups are handed to the other rule
 * classes through their shared Instance fields. The nested CategoryLimit and CategoryNounData
 * classes validate the elements of CategoryLimits and CategoryNouns.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Doors;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using ObjectText.Analyzer.Cosmoteer.Ships.Statuses;
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Analyzer.Halfling.Physics2D.Dynamics.Drag;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;
using static ObjectText.Analyzer.BasicType;
using static ObjectText.Analyzer.GameEnums;
using static ObjectText.Analyzer.Range;

namespace ObjectText.Analyzer.Cosmoteer.Ships;

internal sealed class ShipRules : GroupValidatable
{
    #region Required Nodes
    /// <summary>
    /// Both tables are ReadOnlyDictionary wrappers around a Dictionary that nothing else
    /// references, so the name-to-validator map is fixed once the type is initialized. No comparer
    /// is given, so key lookups are ordinal and case-sensitive.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>()
        {
            ["ID"] = ID<ShipRules>.Instance,
            ["NameKey"] = KeyString.Instance,
            ["Parts"] = Array(PartRules.Instance),
            ["Doors"] = Array(DoorRules.Instance),
            ["DefaultDoorID"] = ID<DoorRules>.Instance,
            ["ExternalWalls"] = ExternalWallRules.Instance,
            ["ExternalRoofWalls"] = ExternalWallRules.Instance,
            ["MaxBorders"] = IntRect.Instance,
            ["MaxAbsLinearVelocity"] = Float,
            ["MaxAbsAngularVelocity"] = Float,
            ["RenderLayers"] = Dictionary(ID<ShipRenderLayerRules>.Instance, ShipRenderLayerRules.Instance,
                keyName: "Key", valueName: "Value"),
            ["Blueprints"] = ShipBlueprintRules.Instance,
            ["Redprints"] = ShipRedprintRules.Instance,
            ["Restitution"] = Float,
            ["ThrusterUpdateInterval"] = Range.Instance(Time.Instance),
            ["ThrusterUpdateIntervalOverrideSpeedRange"] = Range.Instance(Float),
            ["ThrusterSolverIterations"] = Int,
            ["UncommandedThrusterShutdownDelay"] = Time.Instance,
            ["MaxRampUpTimeForDeceleration"] = Float,
            ["TargetReachedDistanceSizeRatio"] = Float,
            ["TargetResetDistanceSizeRatio"] = Float,
            ["AdjustRotationVelocity"] = Float,
            ["VelocityCalculateFactor"] = Float,
            ["TooCloseVelocityOverrideStrength"] = Float,
            ["AngularVelocityCalculateFactor"] = Float,
            ["RetroVelocityCalculateFactor"] = Float,
            ["RetroAngularVelocityCalculateFactor"] = Float,
            ["AngleSatisfiedThreshold"] = Range.Instance(Angle.Instance),
            ["HorizontalSatisfiedThreshold"] = Range.Instance(Float),
            ["DecelerationDistanceDtRange"] = Range.Instance(Float),
            ["DecelerationDistanceDtSpeedRatio"] = Float,
            ["ForwardThrustRatioHistoryCount"] = Int,
            ["ArrivalTimeOptimisticBuffer"] = Float,
            ["ArrivalTimeRampDown"] = Float,
            ["OrbitModeRadiusFactor"] = Float,
            ["MaxPartSearchIterations"] = Int,
            ["SupplierSearchInterval"] = Time.Instance,
            ["SelfDestructForce"] = Float,
            ["BaseSightRadius"] = Float,
            ["BaseRadarRadius"] = Float,
            ["MinCommsRadius"] = Float,
            ["WeaponActivationEnemyCheckRadius"] = Float,
            ["DefaultTargetingRangeFactor"] = Float,
            ["MapJumpFuelCostPerMass"] = Float,
            ["MapJumpFuelCostPerMassDistance"] = Float,
            ["MapJumpDistanceExponent"] = Float,
            ["LocalJumpFuelCostPerMass"] = Float,
            ["LocalJumpFuelCostPerMassDistance"] = Float,
            ["LocalJumpDistanceExponent"] = Float,
            ["LocalJumpMinDistance"] = Float,
            ["JunkBlocksWeaponLOS"] = Bool,
            ["Roofs"] = ShipRoofRules.Instance,
            ["FtlEffects"] = ShipFtlEffectRules.Instance,
            ["DefaultCollectNuggetPriority"] = Int,
            ["DefaultEjectNuggetPriority"] = Int,
            ["DefaultSalvagePriority"] = Int,
            ["DefaultConstructPriority"] = Int,
            ["DefaultDeconstructPriority"] = Int,
            ["DefaultRepairPriority"] = Int,
            ["DefaultConstructionWorkPerHealth"] = Float,
            ["DefaultWorkPerRepairedHealth"] = Float,
            ["ConstructionResourceSearchesPerTick"] = Int,
            ["ConstructionNuggetSinkSearchesPerTick"] = Int,
            ["MaxCrewExitShipSpeed"] = Float,
            ["CategoryLimits"] = Array(CategoryLimit.Instance),
            ["CategoryNouns"] = Array(CategoryNounData.Instance),
            ["IndicatorAtlasParams"] = AtlasTextureParams.Instance,
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = _required;
    #endregion
    #region Optional Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _optional =
        new(new Dictionary<string, Validatable>()
        {
            ["OtherIDs"] = Array(ID<ShipRules>.Instance),
            ["ShipScale"] = Float,
            ["LinearDrag"] = ILinearDragSolverRules.Instance,
            ["AngularDrag"] = IAngularDragSolverRules.Instance,
            ["RotationalInertiaFactor"] = Float,
            ["MaxLinearMagicAcceleration"] = Float,
            ["MaxAngularMagicAcceleration"] = Float,
            ["ImmuneToEnvDamage"] = Bool,
            ["AlwaysVisibleInNebulas"] = Bool,
            ["IsAsteroid"] = Bool,
            ["AssociateCollectNuggetJobWithPart"] = ID<PartRules>.Instance,
            ["AssociateEjectNuggetJobWithPart"] = ID<PartRules>.Instance,
            ["AssociateSalvageJobWithPart"] = ID<PartRules>.Instance,
            ["AssociateConstructJobWithPart"] = ID<PartRules>.Instance,
            ["AssociateDeconstructJobWithPart"] = ID<PartRules>.Instance,
            ["AssociateRepairJobWithPart"] = ID<PartRules>.Instance,
            ["OverrideConstructionMode"] = ConstructionMode,
            ["SalvagingDisabledSuppressesResourceDrops"] = Bool,
            ["WeaponFireRevealDuration"] = Time.Instance,
            ["VitalCategories"] = Array(VitalCategoryInfo.Instance),
        });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; } =  _optional;
    #endregion

    public override string Name => "Ship";
    
    /// <summary>
    /// Static initializers run in textual order, so both tables exist before this instance copies
    /// them into RequiredNodes and OptionalNodes; placed above them, it would see null tables.
    /// </summary>
    public static readonly ShipRules Instance = new();
    public ShipRules() { }

    /// <summary>
    /// Element rule for CategoryLimits: a part category ID is required, while Min and Max are
    /// optional ints with no ordering check declared here.
    /// </summary>
    internal sealed class CategoryLimit : GroupValidatable
    {
        #region Required Nodes
        private static readonly ReadOnlyDictionary<string, Validatable> _required =
            new(new Dictionary<string, Validatable>()
            {
                ["Category"] = ID<PartCategory>.Instance,
            });

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = _required;
        #endregion
        #region Optional Nodes
        private static readonly ReadOnlyDictionary<string, Validatable> _optional =
            new(new Dictionary<string, Validatable>()
            {
                ["Min"] = Int,
                ["Max"] = Int,
            });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; } =  _optional;
        #endregion

        public override string Name => "CategoryLimit";
        
        public static readonly CategoryLimit Instance = new();
        public CategoryLimit() { }
    }

    /// <summary>
    /// Element rule for CategoryNouns: a required part category ID with optional singular and
    /// plural key strings.
    /// </summary>
    internal sealed class CategoryNounData : GroupValidatable
    {
        #region Required Nodes
        private static readonly ReadOnlyDictionary<string, Validatable> _required =
            new(new Dictionary<string, Validatable>()
            {
                ["Category"] = ID<PartCategory>.Instance,
            });

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = _required;
        #endregion
        #region Optional Nodes
        private static readonly ReadOnlyDictionary<string, Validatable> _optional =
            new(new Dictionary<string, Validatable>()
            {
                ["SingularKey"] = KeyString.Instance,
                ["PluralKey"] = KeyString.Instance,
            });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; } =  _optional;
        #endregion

        public override string Name => "CategoryNounData";
        
        public static readonly CategoryNounData Instance = new();
        public CategoryNounData() { }
    }
}
