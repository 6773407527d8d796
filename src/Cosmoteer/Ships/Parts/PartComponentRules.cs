/*
 * Validates a part component node by its type name. PartComponentRules holds a fixed table that
 * maps each accepted type string to the singleton validator for that component kind. It exposes
 * that table to its TypeValidatable base through the Types property, along with the key "Type"
 * passed to the base constructor. Nothing in this class reads the table itself, so choosing an
 * entry is left to the base. The nested Leaf class is a common base for component validators,
 * offering a shared set of optional keys for rotation, flip and construction-state settings.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts;

using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Blueprints;
using ObjectText.Analyzer.Cosmoteer.Ships.Blueprints.Graphics;
using ObjectText.Analyzer.Cosmoteer.Ships.Networks;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Buffs;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Colliders;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Command;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Crew;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Defenses;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Effects;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Ftl;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Overlays;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Sensors;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Thrusters;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.UI;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;
using ObjectText.Analyzer.Cosmoteer.Ships.Statuses;

/// <summary>
/// This only validates types, not concrete data structures.
/// Instead, it's meant to be a catch-all when a list of part components changes.
/// </summary>
internal sealed class PartComponentRules : TypeValidatable
{
    /// <summary>
    /// Singleton for callers that need a part component validator. Static initializers run in
    /// textual order, so this object is built before _types below is assigned. Any code run during
    /// this construction that reads Types would get null; later reads see the full table.
    /// </summary>
    public static readonly PartComponentRules Instance = new();

    /// <summary>
    /// Maps each component type string to the validator for that kind. Keys use the default string
    /// comparer, so lookups are ordinal and case-sensitive: "Sprite" matches but "sprite" does not.
    /// Entries are written as index initializers, which call the indexer setter, so a repeated key
    /// would not throw; the later entry would silently replace the earlier one. No other reference
    /// to the inner dictionary exists, so the ReadOnlyDictionary wrapper keeps the table fixed once
    /// it is built. Some keys map to differently named rules, e.g. "WholeShipProvider" to
    /// WholeShipBuffProviderRules, so match new entries by the exact type string, not the class
    /// name.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>
    {
        ["BlueprintNetworkOverlaySignal"] = BlueprintNetworkOverlaySignalRules.Instance,
        ["BlueprintNetworkValueOverlay"] = BlueprintNetworkValueOverlayRules.Instance,
        ["BlueprintBlendSprite"] = BlueprintPartBlendSpriteRules.Instance,
        ["BlueprintSprite"] = BlueprintPartSpriteRules.Instance,
        ["BlueprintToggledBlendSprites"] = BlueprintPartToggledBlendSpritesRules.Instance,
        ["NetworkBasicNode"] = PartNetworkBasicNodeRules.Instance,
        ["NetworkNodeProxy"] = PartNetworkNodeProxyRules.Instance,
        ["BuffableValue"] = PartBuffableValueRules.Instance,
        ["BuffToggle"] = PartBuffToggleRules.Instance,
        ["CommandToggle"] = CommandToggleRules.Instance,
        ["CrewDestinationProximityToggle"] = CrewDestinationProximityToggleRules.Instance,
        ["CrewSource"] = CrewSourceRules.Instance,
        ["MultiColor"] = PartMultiColorRules.Instance,
        ["RoofOpacity"] = PartRoofOpacityValueRules.Instance,
        ["ValueColor"] = PartValueColorRules.Instance,
        ["ComponentPresenceToggle"] = ComponentPresenceToggleRules.Instance,
        ["DoorPresenceToggle"] = DoorPresenceToggleRules.Instance,
        ["JunkToggle"] = JunkToggleRules.Instance,
        ["DebugMode"] = PartDebugModeRules.Instance,
        ["DebugToggle"] = PartDebugToggleRules.Instance,
        ["DebugTrigger"] = PartDebugTriggerRules.Instance,
        ["DebugValue"] = PartDebugValueRules.Instance,
        ["DestroyedTrigger"] = PartDestroyedTriggerRules.Instance,
        ["HealthToggle"] = PartHealthToggleRules.Instance,
        ["ModeCycle"] = PartModeCycleRules.Instance,
        ["ModeProxy"] = PartModeProxyRules.Instance,
        ["ModeToggle"] = PartModeToggleRules.Instance,
        ["MultiToggle"] = PartMultiToggleRules.Instance,
        ["StaticMode"] = PartStaticModeRules.Instance,
        ["StaticToggle"] = PartStaticToggleRules.Instance,
        ["StaticValue"] = PartStaticValueRules.Instance,
        ["ThresholdToggle"] = PartThresholdToggleRules.Instance,
        ["ThresholdTrigger"] = PartThresholdTriggerRules.Instance,
        ["ToggledComponents"] = PartToggledComponentsRules.Instance,
        ["ToggleProxy"] = PartToggleProxyRules.Instance,
        ["ToggleValueSelector"] = PartToggleValueSelectorRules.Instance,
        ["TriggerProxy"] = PartTriggerProxyRules.Instance,
        ["ValueLerp"] = PartValueLerpRules.Instance,
        ["ValueOperation"] = PartValueOperationRules.Instance,
        ["ValueProxy"] = PartValueProxyRules.Instance,
        ["ShipConstructionToggle"] = ShipConstructionToggleRules.Instance,
        ["TriggeredPartSwap"] = TriggeredPartSwapRules.Instance,
        ["UIToggleModeOverride"] = UIToggleModeOverrideRules.Instance,
        ["ResourceChange"] = ResourceChangeRules.Instance,
        ["BeamRegulator"] = BeamRegulatorRules.Instance,
        ["DirectControlToggle"] = DirectControlToggleRules.Instance,
        ["StatusToggle"] = PartStatusToggleRules.Instance,
        ["StatusValueRegulator"] = StatusValueRegulatorRules.Instance,
        ["ArcSprite"] = BlueprintPartArcSpriteRules.Instance,
        ["CrewLocation"] = CrewLocationRules.Instance,
        ["ToggleEffects"] = PartToggleEffectsRules.Instance,
        ["TriggeredEffects"] = PartTriggeredEffectsRules.Instance,
        ["IndicatorSprites"] = PartIndicatorSpritesRules.Instance,
        ["ChainableProxy"] = PartChainableProxyRules.Instance,
        ["BeamEmitterProxy"] = BeamEmitterProxyRules.Instance,
        ["EmitterProxy"] = EmitterProxyRules.Instance,
        ["ToggleEmitterSelector"] = PartToggleEmitterSelectorRules.Instance,
        ["NetworkValue"] = PartNetworkValueRules.Instance,
        ["NetworkValueReceiver"] = PartNetworkValueReceiverRules.Instance,
        ["NetworkTrigger"] = PartNetworkTriggerRules.Instance,
        ["NetworkTriggerReceiver"] = PartNetworkTriggerReceiverRules.Instance,
        ["NetworkToggle"] = PartNetworkToggleRules.Instance,
        ["NetworkToggleReceiver"] = PartNetworkToggleReceiverRules.Instance,
        ["NetworkRouter"] = PartNetworkRouterRules.Instance,
        ["NetworkResourceStore"] = PartNetworkResourceStoreRules.Instance,
        ["CommandConsumer"] = CommandConsumerRules.Instance,
        ["CommandProvider"] = CommandProviderRules.Instance,
        ["PartCrew"] = PartCrewRules.Instance,
        ["Airlock"] = AirlockRules.Instance,
        ["FtlDrive"] = FtlDriveRules.Instance,
        ["FtlBeacon"] = FtlBeaconRules.Instance,
        ["CustomShipIcon"] = CustomShipIconRules.Instance,
        ["ValueTween"] = PartValueTweenRules.Instance,
        ["ValueChangeTrigger"] = PartValueChangeTriggerRules.Instance,
        ["ValueAccumulator"] = PartValueAccumulatorRules.Instance,
        ["TriggeredToggle"] = PartTriggeredToggleRules.Instance,
        ["ToggleTrigger"] = PartToggleTriggerRules.Instance,
        ["Timer"] = PartTimerRules.Instance,
        ["Stopwatch"] = PartStopwatchRules.Instance,
        ["StatProvider"] = PartStatProviderRules.Instance,
        ["SmoothedValue"] = PartSmoothedValueRules.Instance,
        ["PolledValue"] = PartPolledValueRules.Instance,
        ["MultiTrigger"] = PartMultiTriggerRules.Instance,
        ["ModeTrigger"] = PartModeTriggerRules.Instance,
        ["DelayTrigger"] = PartDelayTriggerRules.Instance,
        ["DamageTrigger"] = PartDamageTriggerRules.Instance,
        ["BurstTrigger"] = PartBurstTriggerRules.Instance,
        ["DistanceThreshold"] = DistanceThresholdRules.Instance,
        ["TriggeredResourceConverter"] = TriggeredResourceConverterRules.Instance,
        ["ResourceConverter"] = ResourceConverterRules.Instance,
        ["ResourceConsumer"] = ResourceConsumerRules.Instance,
        ["FlexResourceGrid"] = FlexResourceGridRules.Instance,
        ["ExplosiveResourceDrainSink"] = ExplosiveResourceDrainSinkRules.Instance,
        ["Sensor"] = SensorRules.Instance,
        ["UITrigger"] = PartUITriggerRules.Instance,
        ["UIToggle"] = PartUIToggleRules.Instance,
        ["UITargeter"] = PartUITargeterRules.Instance,
        ["UIColor"] = PartUIColorRules.Instance,
        ["ArcShield"] = ArcShieldRules.Instance,
        ["DeathEffects"] = PartDeathEffectsRules.Instance,
        ["ContinuousEffects"] = PartContinuousEffectsRules.Instance,
        ["ToggledBlendSprites"] = PartToggledBlendSpritesRules.Instance,
        ["Sprite"] = PartSpriteRules.Instance,
        ["ShieldArcsMimic"] = PartShieldArcsMimicRules.Instance,
        ["OpenCloseSprite"] = PartOpenCloseSpriteRules.Instance,
        ["Graphics"] = PartGraphicsRules.Instance,
        ["BlendSprite"] = PartBlendSpriteRules.Instance,
        ["TransformMatch"] = PartTransformMatchRules.Instance,
        ["TransformLerp"] = PartTransformLerpRules.Instance,
        ["FanArcController"] = FanArcControllerRules.Instance,
        ["Thruster"] = ThrusterRules.Instance,
        ["RailgunProjectile"] = RailgunProjectileRules.Instance,
        ["Oscillator"] = OscillatorRules.Instance,
        ["NetworkPort"] = PartNetworkPortRules.Instance,
        ["WholeShipProvider"] = WholeShipBuffProviderRules.Instance,
        ["SelfBuffProvider"] = PartSelfBuffProviderRules.Instance,
        ["GridBuffProvider"] = PartGridBuffProviderRules.Instance,
        ["FloodFillBuffProvider"] = PartFloodBuffProviderRules.Instance,
        ["CircleBuffProvider"] = PartCircleBuffProviderRules.Instance,
        ["AreaBuffProvider"] = PartAreaBuffProviderRules.Instance,
        ["PolygonCollider"] = PolygonColliderRules.Instance,
        ["CircleCollider"] = CircleColliderRules.Instance,
        ["ValueSprites"] = PartValueSpritesRules.Instance,
        ["ResourceSprites"] = PartResourceSpritesRules.Instance,
        ["MultiValue"] = PartMultiValueRules.Instance,
        ["LazyMultiValue"] = PartLazyMultiValueRules.Instance,
        ["TileScoreValue"] = PartTileScoreValueRules.Instance,
        ["TileLineScoreValue"] = PartTileLineScoreValueRules.Instance,
        ["WeaponTargetOverlay"] = WeaponTargetOverlayRules.Instance,
        ["TypedResourceGrid"] = TypedResourceGridRules.Instance,
        ["ResourceStorage"] = ResourceStorageRules.Instance,
        ["ResourceStorageProxy"] = ResourceStorageProxyRules.Instance,
        ["ResourceConsumingStorage"] = ResourceConsumingStorageRules.Instance,
        ["MultiResourceStorage"] = MultiResourceStorageRules.Instance,
        ["IonEnergyStorage"] = IonEnergyStorageRules.Instance,
        ["InlineResourceConverter"] = InlineResourceConverterRules.Instance,
        ["NetworkResourceOutput"] = PartNetworkResourceOutputRules.Instance,
        ["NetworkResourceInput"] = PartNetworkResourceInputRules.Instance,
        ["ProgressBar"] = PartProgressBarRules.Instance,
        ["SegmentedProgressBar"] = PartSegmentedProgressBarRules.Instance,
        ["BeamEmitter"] = BeamEmitterRules.Instance,
        ["BulletEmitter"] = BulletEmitterRules.Instance,
        ["FixedWeapon"] = FixedWeaponRules.Instance,
        ["TurretWeapon"] = TurretWeaponRules.Instance,
        ["BlendSpriteGrid"] = PartBlendSpriteGridRules.Instance,
        ["SpriteGrid"] = PartSpriteGridRules.Instance,
        ["TypedResourceGridConsumer"] = TypedResourceGridConsumerRules.Instance
    });

    /// <summary>
    /// Passes "Type" to the TypeValidatable base as the key name it is built with, so the base gets
    /// this key alongside the name-to-validator table from Types. The constructor is public and
    /// sets no instance state, so any extra instance shares the same static table as Instance.
    /// </summary>
    public PartComponentRules() : base("Type")
    {
    }

    /// <inheritdoc />
    public override string Name => "PartComponent";

    /// <summary>
    /// Returns the static field on every read rather than caching it per instance, so every
    /// instance sees _types once class initialization has assigned it.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    /// <summary>
    /// Base for component validators that derive from NullableAlternativeGroupValidatable. It adds
    /// no behaviour of its own; it only fixes the optional-node contract and offers the shared
    /// BaseOptional set to subclasses.
    /// </summary>
    internal abstract class Leaf : NullableAlternativeGroupValidatable
    {
        /// <summary>
        /// Redeclares the inherited OptionalNodes as abstract, so the compiler requires every
        /// concrete Leaf subclass to supply its own optional-node table, even if an ancestor had
        /// one.
        /// </summary>
        protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

        /// <summary>
        /// Optional keys common to leaf components: a rotation checked as an int, a flip flag, and
        /// two construction-state flags checked as bools. Being static and read-only, one
        /// dictionary is shared by all subclasses. A subclass that wants these keys has to include
        /// them in its own OptionalNodes, since nothing here merges them in automatically.
        /// </summary>
        protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>
        {
            ["OnlyWithRotation"] = BasicType.Int,
            ["OnlyWithFlip"] = BasicType.Bool,
            ["IncludeWhenUnderConstruction"] = BasicType.Bool,
            ["IncludeWhenNotUnderConstruction"] = BasicType.Bool
        });
    }
}
