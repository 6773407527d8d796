/*
 * Declares the checks for the crew section of the game rules. It is one nullable group with a long
 * table of required tuning values and assets, two optional-nullable media-effect nodes, and four
 * nested group types for body types, suit types, jets and beams. Arrays in the main table point at
 * the nested types' shared instances, so a crew node is checked from CrewRules down into each
 * array element. Every table here uses the default case-sensitive ordinal string comparer, unlike
 * the case-insensitive bullet component table.
 */
using System.Collections.Generic;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Misc;
using ObjectText.Nodes;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
using ObjectText.Analyzer.Cosmoteer.Generators.Names;

namespace ObjectText.Analyzer.Cosmoteer.Crew;

/// <summary>
/// Nullable group for the whole crew section; this Instance is what the top-level Cosmoteer rules
/// list under the Crew key.
/// </summary>
sealed class CrewRules : NullableGroupValidatable
{
    public static readonly CrewRules Instance = new();

    public override string Name
    {
        get => "Crew";
    }
    
    /// <summary>
    /// Most tuning values are plain Float or Int checks, but several are not. NewHomeSearchInterval
    /// is a Range of Time, and the four AccelerationOverDistance and DecelerationOverDistance
    /// nodes, with and without Range, are Ranges of Float. SpaceDestinationArriveAngle is an Angle,
    /// and OxygenSupply, the airlock times and SalvageHitEffectsInterval use Time.
    /// AvoidableDoodadTags must be a hash set of SimObjectSpawner IDs. ConstructionBeams and
    /// SalvageBeams share CrewBeamRules, so any change there affects both.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new
    (
        new Dictionary<string, Validatable>()
        {
            {"CostPerCrew", BasicType.Int},
            {"MaxHealth", BasicType.Int},
            {"BaseSpeed", BasicType.Float},
            {"DoorOpenDistance", BasicType.Float},
            {"DoorCloseDistance", BasicType.Float},
            {"JobAssignmentsPerSecond", BasicType.Float},
            {"LowPriorityJobAssignmentsPerSecond", BasicType.Float},
            {"ResourceSearchesPerSecond", BasicType.Float},
            {"ManualTransferJobExpensiveCheckInterval", BasicType.Float},
            {"SalvageJobExpensiveCheckInterval", BasicType.Float},
            {"MaxCrewSearchIterations", BasicType.Int},
            {"EqualPriorityJobDistanceThreshold", BasicType.Float},
            {"OffShipEqualPriorityJobDistanceThreshold", BasicType.Float},
            {"TotalPathTrafficIncrease", BasicType.Float},
            {"CrewUpdatesPerSecond", BasicType.Int},
            {"SourceRefreshesPerTick", BasicType.Int},
            {"HomelessWanderDistance", BasicType.Float},
            {"FollowShipDistance", BasicType.Float},
            {"NewHomeSearchDistance", BasicType.Float},
            {"NewHomeSearchInterval", Range.Instance(Time.Instance)},
            {"LoseHomeShipDistance", BasicType.Float},
            {"LoseHomeShipWarningDistance", BasicType.Float},
            {"ExtraNuggetCollectDistance", BasicType.Float},
            {"MaxNuggetCollectSpeed", BasicType.Float},

            {"Radius", BasicType.Float},
            {"PathfindRadius", BasicType.Float},
            {"CollisionRadius", BasicType.Float},
            {"Density", BasicType.Float},
            {"AccelerationOverDistance", Range.Instance(BasicType.Float)},
            {"DecelerationOverDistance", Range.Instance(BasicType.Float)},
            {"AccelerationOverDistanceRange", Range.Instance(BasicType.Float)},
            {"DecelerationOverDistanceRange", Range.Instance(BasicType.Float)},
            {"RotSpeed", BasicType.Float},
            {"LinearDamping", BasicType.Float},
            {"AngularDamping", BasicType.Float},
            {"DesiredVelocityPerDistance", BasicType.Float},
            {"MinDesiredVelocity", BasicType.Float},
            {"MinDesiredVelocityEnteringAirlock", BasicType.Float},
            {"MinDesiredVelocityGrabbingNugget", BasicType.Float},
            {"SpaceDestinationArriveDistance", BasicType.Float},
            {"SpaceDestinationArriveAngle", Angle.Instance},
            {"AirlockArriveDistance", BasicType.Float},
            {"AirlockExitOpenTime", Time.Instance},
            {"AirlockEnterOpenTime", Time.Instance},
            {"AirlockExitTime", Time.Instance},

            {"OxygenSupply", Time.Instance},
            {"OxygenWarningLevel", BasicType.Float},
            {"SalvageDistance", BasicType.Float},
            {"ConstructDistance", BasicType.Float},
            {"WorkPerSecond", BasicType.Float},
            {"ManipulatorBeamDistToAsteroid", BasicType.Float},
            {"ManipulatorBeamVelocityToAsteroid", BasicType.Float},

            {"AvoidableDoodadTags", BasicType.HashSet(ID<SimObjectSpawner>.Instance)},

            {"SalvageHitEffects", MultiHitEffectRules.Instance},
            {"SalvageHitEffectsInterval", Time.Instance},
            {"OxygenWarningSprite", Sprite.Instance},
            {"DistanceWarningSprite", Sprite.Instance},
            {"AtlasTextureParams", AtlasTextureParams.Instance},
            {"ShipCrewAtlasMaterial", Material.Instance},
            {"SpaceCrewAtlasMaterial", Material.Instance},
            {"SpaceCrewNormalsAtlasMaterial", Material.Instance},
            {"SpaceCrewDiffuseAtlasMaterial", Material.Instance},
            {"BodyTypes", BasicType.Array(BodyType.Instance)},
            {"SuitTypes", BasicType.Array(SuitType.Instance)},
            {"Jets", BasicType.Array(JetRules.Instance)},
            {"ConstructionBeams", BasicType.Array(CrewBeamRules.Instance)},
            {"SalvageBeams", BasicType.Array(CrewBeamRules.Instance)},
            {"CrewIconShader", Shader.Instance},
            {"NameGenerator", NameGenerator.Instance}
        }
    );

    /// <summary>
    /// Both death effect nodes use the same MultiMediaEffectRules as the jet and beam effects
    /// below.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new
    (
        new Dictionary<string, Validatable>()
        {
            {"LostInSpaceDeathMediaEffects", MultiMediaEffectRules.Instance},
            {"FireDeathMediaEffects", MultiMediaEffectRules.Instance}
        }
    );

    /// <summary>
    /// Only these two tables are exposed to the base class, so no crew node sits in a plain
    /// optional table.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    /// <summary>
    /// Element type of the BodyTypes array, with four atlas sprites and two color arrays listed as
    /// required.
    /// </summary>
    internal sealed class BodyType : GroupValidatable
    {
        public static readonly BodyType Instance = new();
        
        public override string Name
        {
            get => "BodyType";
        }

        /// <summary>
        /// SkinColors and HairColors are arrays of Color, while the four sprites use AtlasSprite
        /// rather than the plain Sprite used elsewhere in crew.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                {"WalkSprite", AtlasSprite.Instance},
                {"CarrySprite", AtlasSprite.Instance},
                {"OperateSprite", AtlasSprite.Instance},
                {"IdleSprite", AtlasSprite.Instance},
                {"SkinColors", BasicType.Array(Color.Instance)},
                {"HairColors", BasicType.Array(Color.Instance)},
            }
        );
        
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    }

    /// <summary>
    /// Element type of the SuitTypes array, with a single required atlas sprite.
    /// </summary>
    internal sealed class SuitType : GroupValidatable
    {
        public static readonly SuitType Instance = new();
        
        public override string Name
        {
            get => "SuitType";
        }

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                {"FlySprite", AtlasSprite.Instance},
            }
        );
        
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    }
    
    /// <summary>
    /// Element type of the Jets array. Unlike in CrewBeamRules, Location and Rotation are required
    /// here, and the group is not nullable.
    /// </summary>
    internal sealed class JetRules : GroupValidatable
    {
        public static readonly JetRules Instance = new();
        
        public override string Name
        {
            get => "Jet";
        }

        /// <summary>
        /// Location is a Vector2 and Rotation a Direction; MediaEffects uses the same multi-effect
        /// rules as the crew death effects.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                {"Location", Vector2.Instance},
                {"Rotation", Direction.Instance},
                {"MediaEffects", MultiMediaEffectRules.Instance},
            }
        );
        
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    }

    /// <summary>
    /// Element type of both the ConstructionBeams and SalvageBeams arrays.
    /// </summary>
    internal sealed class CrewBeamRules : NullableGroupValidatable
    {
        public static readonly CrewBeamRules Instance = new();
        
        public override string Name
        {
            get => "CrewBeam";
        }

        /// <summary>
        /// Only the beam's own media effects are required; placement and length settings come from
        /// the optional tables.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                {"BeamMediaEffects", MultiMediaEffectRules.Instance}
            }
        );

        /// <summary>
        /// OscillationAmount is checked as an Angle, while LengthOscillationAmount is a plain
        /// Float.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
        (
            new Dictionary<string, Validatable>()
            {
                {"Location", Vector2.Instance},
                {"Rotation", Direction.Instance},
                {"Length", BasicType.Float},
                {"LengthOscillationAmount", BasicType.Float},
                {"OscillationAmount", Angle.Instance},
            }
        );

        /// <summary>
        /// The two intervals are Time values, and together with HitMediaEffects they are the only
        /// nodes of a beam listed as nullable.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new
        (
            new Dictionary<string, Validatable>()
            {
                {"LengthOscillationInterval", Time.Instance},
                {"OscillationInterval", Time.Instance},
                {"HitMediaEffects", MultiMediaEffectRules.Instance}
            }
        );

        /// <summary>
        /// CrewBeamRules is the only nested crew type that exposes all three tables.
        /// </summary>
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    }
}
