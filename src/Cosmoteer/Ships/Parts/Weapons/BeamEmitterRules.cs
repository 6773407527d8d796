/*
 * Defines which nodes a BeamEmitter component accepts, as tables that map each node name to a
 * validator: one required entry, a large optional table built on the emitter base entries, two
 * groups of alternative bool keys, and a nullable table. The tables are built once in static
 * initializers, wrapped read-only, and returned by the overridden properties, so every use of the
 * shared Instance sees the same tables. Each of the six Hit* reactions nests a BeamHitRules table,
 * which extends the base nullable set with conditional hit and media effect entries.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Bullets.Hits;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class BeamEmitterRules : EmitterRules {
    /// <summary>
    /// Static initializers run in textual order, so Instance is constructed before _required and
    /// the other tables below are assigned. The getters read the fields only when called, so this
    /// works only as long as nothing reads the tables during construction.
    /// </summary>
    public static readonly BeamEmitterRules Instance = new();

    /// <summary>
    /// Range is the only required node, and its value is checked by ModifiableFloat.Instance.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            { "Range", ModifiableFloat.Instance }
        }
    );

    /// <summary>
    /// Starts from a copy of the inherited BaseOptional entries and then adds the beam entries. The
    /// collection initializer calls Add, so a key already present in BaseOptional would throw
    /// ArgumentException and fail type initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "IdealRadius", Range.Instance(ModifiableFloat.Instance) },
            { "ClipRangeToTarget", BasicType.Bool },
            { "Width", BasicType.Float },
            { "SecondaryFilter", EffectFilter.Instance },
            { "ShieldCollisions", EffectFilter.Instance },
            { "NonFriendlyShipLowCollisions", BasicType.Bool },
            { "NonFriendlyShipHighCollisions", BasicType.Bool },
            { "PenetratesStructure", BasicType.Bool },
            { "UseHitNormalAsWorldDirection", BasicType.Bool },
            { "AntiPhasingRaycastDistance", BasicType.Float },
            { "ColliderOverlapTest", BasicType.Bool },
            { "CrewCollisions", EffectFilter.Instance },
            { "Duration", ModifiableTime.Instance },
            { "HitInterval", ModifiableTime.Instance },
            { "KeepLengthWhenHitNothing", BasicType.Bool },
            { "ResourceUsageScaleOverRange", Range.Instance(BasicType.Float) },
            { "HitEffectsScaleOverRange", Range.Instance(BasicType.Float) },
            { "ValueOverRange", Range.Instance(BasicType.Float) },
            { "MediaEffectsScaleOverRange", Range.Instance(BasicType.Float) },
            { "ResourceUsageScaleOverRampUp", Range.Instance(BasicType.Float) },
            { "HitEffectsScaleOverRampUp", Range.Instance(BasicType.Float) },
            { "ValueOverRampUp", Range.Instance(BasicType.Float) },
            { "MediaEffectsScaleOverRampUp", Range.Instance(BasicType.Float) },
            { "InvertRangeScaling", BasicType.Bool },
            { "UpdateScaleFactorsPerEmit", BasicType.Bool },
            { "RampUpTime", ModifiableTime.Instance },
            { "RequireHitForRampUp", BasicType.Bool },
            { "InitHitLengthResetDelay", Time.Instance },
            { "BeamMediaEffectsOffset", Vector2.Instance },
            { "BeamMediaEffectsIntensity", ModifiableFloat.Instance },
            { "BeamMediaEffectsLengthOffset", BasicType.Float },
            { "Spread", Range.Instance(ModifiableAngle.Instance) },
            { "EvenPelletSpread", BasicType.Bool }
        }
    );

    /// <summary>
    /// Each tuple lists key names in Keys, with their validators at the same index in Values. Both
    /// groups here pair two names with BasicType.Bool, so the two arrays in a tuple have to stay
    /// the same length when names are added.
    /// </summary>
    private static readonly (string[] Keys, Validatable[] Values)[] _optionalAlternative = [
        (["FriendlyShipLowCollisions", "SourceShipLowCollisions"],
            [BasicType.Bool, BasicType.Bool]),
        (["FriendlyShipHighCollisions", "SourceShipHighCollisions"],
            [BasicType.Bool, BasicType.Bool])
    ];

    /// <summary>
    /// Nullable entries, copied from the inherited BaseOptionalNullable and then extended. All six
    /// Hit* keys reuse the one BeamHitRules.Instance, and four keys take component IDs checked by
    /// ID&lt;PartComponentRules&gt;.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable>(BaseOptionalNullable) {
            { "StretchRange", ModifiableFloat.Instance },
            { "IdealRange", Range.Instance(ModifiableFloat.Instance) },
            { "RandomOffsetRadius", Range.Instance(ModifiableFloat.Instance) },
            { "SecondaryWidth", ModifiableFloat.Instance },
            { "SecondaryOverrideFilter", EffectFilter.Instance },
            { "AttenuationLimit", ModifiableInt.Instance },
            { "AttenuatorCollisions", EffectFilter.Instance },
            { "HitAttenuator", BeamHitRules.Instance },
            { "HitOperational", BeamHitRules.Instance },
            { "HitShield", BeamHitRules.Instance },
            { "HitStructural", BeamHitRules.Instance },
            { "HitCrew", BeamHitRules.Instance },
            { "HitNothing", BeamHitRules.Instance },
            { "ConditionalEffectToggle", ID<PartComponentRules>.Instance },
            { "EffectsScaleFactor", ID<PartComponentRules>.Instance },
            { "ValueScaleFactor", ID<PartComponentRules>.Instance },
            { "BeamMediaEffects", MultiMediaEffectRules.Instance },
            { "AttachBeamMediaEffectsTo", ID<PartComponentRules>.Instance },
            { "ColorRed", ModifiableFloat.Instance },
            { "ColorGreen", ModifiableFloat.Instance },
            { "ColorBlue", ModifiableFloat.Instance },
            { "ColorAlpha", ModifiableFloat.Instance },
            { "PelletSpread", Range.Instance(ModifiableAngle.Instance) },
            { "StartMediaEffects", MultiMediaEffectRules.Instance },
            { "EndMediaEffects", MultiMediaEffectRules.Instance }
        }
    );

    public override string Name => "BeamEmitter";

    /// <summary>
    /// Each property returns the same static table on every call, so callers share one read-only
    /// instance per table.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    protected override (string[], Validatable[])[] OptionalAlternativePairs => _optionalAlternative;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    /// <summary>
    /// Checks the contents of each Hit* node of the beam. It keeps the inherited optional table as
    /// it is and extends only the nullable one.
    /// </summary>
    internal sealed class BeamHitRules : HitRules {
        public static readonly BeamHitRules Instance = new();

        /// <summary>
        /// Adds two conditional effect lists to BaseOptionalNullable. A key duplicated from the
        /// copied base would make Add throw during type initialization.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
            new Dictionary<string, Validatable>(BaseOptionalNullable) {
                { "ConditionalHitEffects", MultiHitEffectRules.Instance },
                { "ConditionalMediaEffects", MultiMediaEffectRules.Instance }
            }
        );

        public override string Name => "BeamHit";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

        /// <summary>
        /// Returns BaseOptional unchanged, so a beam hit accepts no optional keys beyond the
        /// inherited ones.
        /// </summary>
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    }
}
