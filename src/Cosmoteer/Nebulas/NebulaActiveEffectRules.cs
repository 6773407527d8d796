/*
 * Declares validation rules for nebula settings as static tables that map node names to
 * validators. NebulaRules is the top level, and its NebulaTypes array checks each entry against
 * NebulaTypeRules. Each nebula type's ActiveEffects array hands every element to
 * NebulaActiveEffectRules, which picks one of three Leaf rule sets by effect kind through its
 * Types table. The Buffs array hands every element to NebulaBuffRules. Each rule class is used
 * through its static Instance, and the tables are static read-only dictionaries, so all users
 * share one set of rules.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Buffs;
using ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Nebulas;

internal sealed class NebulaActiveEffectRules : TypeValidatable
{
    /// <summary>
    /// Static fields initialize in textual order, so Instance is built while _types is still null.
    /// The Types property reads the field on each access, so callers see the filled table once type
    /// initialization finishes.
    /// </summary>
    public static readonly NebulaActiveEffectRules Instance = new();

    public override string Name => "NebulaActiveEffect";

    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    /// <summary>
    /// Keys use OrdinalIgnoreCase, unlike the node tables in this file, so a kind written as
    /// damagecrew matches the DamageCrew entry. Each key equals the Name of the leaf it maps to.
    /// Adding an effect kind means adding a Leaf subclass and an entry here.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new (new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
    {
        { "DamageCrew", NebulaDamageCrewEffectRules.Instance },
        { "DamageShips", NebulaDamageShipsEffectRules.Instance },
        { "LightningStrikes", NebulaLightningStrikesEffectRules.Instance },
    });

    /// <summary>
    /// Passes "Type" to the TypeValidatable base; the effect kinds themselves come from the Types
    /// table, not from this argument.
    /// </summary>
    public NebulaActiveEffectRules() : base("Type") { }

    /// <summary>
    /// Common abstract base of the three effect rule sets listed in _types. It adds nothing to
    /// GroupValidatable, so each effect supplies its own required and optional node tables.
    /// </summary>
    internal abstract class Leaf : GroupValidatable { }
}

/// <summary>
/// Checks one entry of a nebula type's Buffs array. BuffAmount is a required float, and the buff's
/// type comes from the alternative pair below.
/// </summary>
internal sealed class NebulaBuffRules : AlternativeGroupValidatable
{
    public static readonly NebulaBuffRules Instance = new();

    public override string Name => "NebulaBuff";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override (string[], Validatable[])[] RequiredAlternativePairs => _requiredAlternative;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "BuffAmount", BasicType.Float },
    });

    /// <summary>
    /// Each tuple pairs a name array with a validator array by index, so BuffTypeID and BuffType
    /// are both checked as a BuffType ID. Keep the two arrays the same length when adding names.
    /// </summary>
    private static readonly (string[], Validatable[])[] _requiredAlternative = new[]
    {
        (new[] { "BuffTypeID", "BuffType" }, new Validatable[] { ID<BuffType>.Instance, ID<BuffType>.Instance }),
    };
}

/// <summary>
/// DamagePerCrewPerTick is an int here, while the matching per-part values in DamageShips are both
/// floats.
/// </summary>
internal sealed class NebulaDamageCrewEffectRules : NebulaActiveEffectRules.Leaf
{
    public static readonly NebulaDamageCrewEffectRules Instance = new();

    public override string Name => "DamageCrew";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "DamageChancePerCrewPerTick", BasicType.Float },
        { "DamagePerCrewPerTick", BasicType.Int },
    });

    /// <summary>
    /// Same optional nodes as DamageShips, but each class keeps its own dictionary, so editing one
    /// table leaves the other unchanged.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
    {
        { "MinHealthRemaining", BasicType.Int },
        { "OnDamageMediaEffects", MultiMediaEffectRules.Instance },
    });
}

internal sealed class NebulaDamageShipsEffectRules : NebulaActiveEffectRules.Leaf
{
    public static readonly NebulaDamageShipsEffectRules Instance = new();

    public override string Name => "DamageShips";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "DamageChancePerPartPerTick", BasicType.Float },
        { "DamageFractionPerPartPerTick", BasicType.Float },
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
    {
        { "MinHealthRemaining", BasicType.Int },
        { "OnDamageMediaEffects", MultiMediaEffectRules.Instance },
    });
}

/// <summary>
/// OriginDistanceFromShip takes a float range rather than a single float. The optional table uses
/// HitEffects and MediaEffects instead of the OnDamageMediaEffects of the two damage kinds.
/// </summary>
internal sealed class NebulaLightningStrikesEffectRules : NebulaActiveEffectRules.Leaf
{
    public static readonly NebulaLightningStrikesEffectRules Instance = new();

    public override string Name => "LightningStrikes";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "LightningChancePerTilePerTick", BasicType.Float },
        { "OriginDistanceFromShip", Range.Instance(BasicType.Float) },
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
    {
        { "HitEffects", MultiHitEffectRules.Instance },
        { "MediaEffects", MultiMediaEffectRules.Instance },
    });
}

/// <summary>
/// Only RequiredNodes is overridden, so all seven nodes in this table must be present.
/// </summary>
internal sealed class NebulaRules : GroupValidatable
{
    public static readonly NebulaRules Instance = new();

    public override string Name => "Nebula";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// StasisIgnoredNebulaTypes and each nebula type's ID node both use ID&lt;NebulaTypeRules&gt;,
    /// so the set holds the same kind of identifier that the types declare. NebulaTypes is an array
    /// whose every element is checked by NebulaTypeRules.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "DefaultTriangleSize", BasicType.Float },
        { "RegionSize", IntVector2.Instance },
        { "MaxPathfindIterations", BasicType.Int },
        { "MaxStasisPathfindsPerTick", BasicType.Int },
        { "MinToolTipZoom", BasicType.Float },
        { "StasisIgnoredNebulaTypes", BasicType.HashSet(ID<NebulaTypeRules>.Instance) },
        { "NebulaTypes", BasicType.Array(NebulaTypeRules.Instance) },
    });
}

/// <summary>
/// One nebula type: the ID and the two integer edge counts are required, and the long table below
/// is optional.
/// </summary>
internal sealed class NebulaTypeRules : GroupValidatable
{
    public static readonly NebulaTypeRules Instance = new();

    public override string Name => "NebulaType";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "ID", ID<NebulaTypeRules>.Instance },
        { "SharpCurveEdges", BasicType.Int },
        { "DullCurveEdges", BasicType.Int },
    });

    /// <summary>
    /// Material slots come in Low, Middle and High tiers, each with plain, Diffuse, Normals and
    /// Simple variants, plus one MaterialMinimap; all use the same Material validator.
    /// DefaultVisualFeather and its OverZoom form take float ranges, while DefaultLogicalFeather is
    /// a single float.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
    {
        { "ToolTipKey", KeyString.Instance },
        { "HudIcon", Sprite.Instance },
        { "HudHiddenIcon", Sprite.Instance },
        { "HudTextKey", BasicType.String },
        { "DefaultLogicalFeather", BasicType.Float },
        { "DefaultVisualFeather", Range.Instance(BasicType.Float) },
        { "DefaultVisualFeatherOverZoom", Range.Instance(BasicType.Float) },
        { "DefaultVisualFeatherOverZoomExponent", BasicType.Float },
        { "SightRangeFactor", BasicType.Float },
        { "RadarRangeFactor", BasicType.Float },
        { "HidesToOutsideObserversThreshold", BasicType.Float },
        { "HidesRadarToOutsideObserversThreshold", BasicType.Float },
        { "LinearDampingFactor", BasicType.Float },
        { "AngularDampingFactor", BasicType.Float },
        { "ActiveEffects", BasicType.Array(NebulaActiveEffectRules.Instance) },
        { "Buffs", BasicType.Array(NebulaBuffRules.Instance) },
        { "ProhibitFtlJumpInThreshold", BasicType.Float },
        { "ProhibitFtlJumpOutThreshold", BasicType.Float },
        { "DefaultAvoidDistance", BasicType.Float },
        { "AIShouldAvoid", BasicType.Bool },
        { "PathfindTravelCost", BasicType.Float },
        { "LodBias", BasicType.Float },
        { "MaterialLow", Material.Instance },
        { "DiffuseMaterialLow", Material.Instance },
        { "NormalsMaterialLow", Material.Instance },
        { "SimpleMaterialLow", Material.Instance },
        { "MaterialMiddle", Material.Instance },
        { "DiffuseMaterialMiddle", Material.Instance },
        { "NormalsMaterialMiddle", Material.Instance },
        { "SimpleMaterialMiddle", Material.Instance },
        { "MaterialHigh", Material.Instance },
        { "DiffuseMaterialHigh", Material.Instance },
        { "NormalsMaterialHigh", Material.Instance },
        { "SimpleMaterialHigh", Material.Instance },
        { "MaterialMinimap", Material.Instance },
        { "AmbientMediaEffects", MultiMediaEffectRules.Instance },
    });
}
