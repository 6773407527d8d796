/*
 * Declares the shared base for PvP mode schemas and the small option groups those modes list.
 * PvpModeRules holds the required and optional tables common to every mode. Each mode copies
 * BaseRequired into its own dictionary, adds its keys, and must override RequiredNodes and
 * OptionalNodes, because both are re-declared abstract here. Teams and TimeLimit are list entries
 * that pair a value with a format-key string and an optional IsDefault flag, and Ruleset checks a
 * map of string options to int values.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp;

abstract class PvpModeRules : GroupValidatable
{
    /// <summary>
    /// Protected and static so that derived modes can seed their own dictionaries from it.
    /// AsteroidDensities and NebulasTypes share the PvpMapType entry schema.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>()
    {
        ["MapGenerator"] = GalaxyGenerator.Instance,
        ["AllowedShipClasses"] = BasicType.HashSet(ID<ShipRules>.Instance),
        ["RequiredPartCategories"] = BasicType.HashSet(ID<PartCategory>.Instance),
        ["Teams"] = BasicType.Array(Teams.Instance),
        ["TimeLimits"] = BasicType.Array(TimeLimit.Instance),
        ["AsteroidDensities"] = BasicType.Array(PvpMapType.Instance),
        ["NebulasTypes"] = BasicType.Array(PvpMapType.Instance),
        ["FleetDistances"] = BasicType.Array(FleetDistance.Instance),
        ["PerimeterDistances"] = BasicType.Array(PerimeterDistance.Instance),
        ["PerimeterDamageFractionPerTick"] = BasicType.Float,
        ["PerimeterDamageFractionPerTickPerDistance"] = BasicType.Float,
        ["PerimeterDamageChancePerTick"] = BasicType.Float,
        ["PerimeterDamageMediaEffects"] = MultiMediaEffectRules.Instance,
        ["PerimeterCircle"] = CircleRenderer.Instance,
        ["PerimeterCircleThicknessZoomExponent"] = BasicType.Float,
        ["GameEndSound"] = ISoundEffect.Instance,
        ["SpawnPatterns"] = BasicType.Array(BasicType.Array(Vector2.Instance)),
        ["DistBetweenShipsInPattern"] = BasicType.Float,
        ["DistBetweenPlayersOnTeam"] = BasicType.Float,
        ["ShipSaleRefund"] = BasicType.Float,
        ["NebulaSizeFactor"] = BasicType.Float,
        ["ForfeitIcon"] = Sprite.Instance
    });

    /// <summary>
    /// Derived modes either return this table directly or copy it and add keys, as
    /// PointmatchModeRules does.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>()
    {
        ["OfficialRulesets"] = BasicType.Array(OfficialRuleset.Instance),
    });

    /// <summary>
    /// Re-declared abstract so that a concrete mode can't inherit GroupValidatable's tables and
    /// must name its own.
    /// </summary>
    protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }
    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}

/// <summary>
/// Not sealed, and its table is protected, so a subclass can extend BaseRequired; it overrides only
/// RequiredNodes.
/// </summary>
class Ruleset : GroupValidatable
{
    public static readonly Ruleset Instance = new();
    public override string Name => "Ruleset";

    /// <summary>
    /// Options maps string keys to int values; "Key" and "Value" are passed to the dictionary
    /// validator along with those two types.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>()
    {
        ["Options"] = BasicType.Dictionary(BasicType.String, BasicType.Int, "Key", "Value"),
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
}

sealed class Teams : GroupValidatable
{
    public static readonly Teams Instance = new Teams();

    /// <summary>
    /// TeamCount is an int; the value, NameFmtKey and IsDefault shape recurs in TimeLimit and
    /// VictoryCondition.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        ["TeamCount"] = BasicType.Int,
        ["NameFmtKey"] = BasicType.String,
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        ["IsDefault"] = BasicType.Bool
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "Teams";
}

sealed class TimeLimit : GroupValidatable
{
    public static readonly TimeLimit Instance = new TimeLimit();

    /// <summary>
    /// Seconds is a plain float here, not the Time validator that other timing keys use.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        ["Seconds"] = BasicType.Float,
        ["NameFmtKey"] = BasicType.String,
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        ["IsDefault"] = BasicType.Bool
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "TimeLimit";
}
