/*
 * Declares the validation schemas for the build-battle PvP mode: a build-area group and the mode
 * rules. The mode rules take the shared PvP required table and add icons, countdown timing,
 * offerings, techs, a part whitelist and nested capture-point and build-area groups. Each schema
 * is a singleton whose node tables are static read-only dictionaries returned through the
 * RequiredNodes and OptionalNodes overrides. BuildBattleTechCategory serves only as a type
 * argument to ID<>.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using static ObjectText.Analyzer.Cosmoteer.Generators.Simulation.SimSpawner;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Ships.AI;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;
using ObjectText.Analyzer.Halfling.Graphics;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp.BuildBattle;

sealed class BuildAreaRules : GroupValidatable
{
    /// <summary>
    /// Static field initializers run in textual order, so this instance is created while _required
    /// is still null; nothing may read RequiredNodes during its construction.
    /// </summary>
    public static readonly BuildAreaRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        ["Radius"] = BasicType.Float,
        ["SightRadius"] = BasicType.Float,
        ["TargetingAsteroidDistance"] = BasicType.Float,
        ["TargetingAsteroidRules"] = ID<DoodadRules>.Instance,
        ["MinDistanceBuffer"] = BasicType.Float,
        ["AreaExpand"] = BasicType.Float,
        ["Circle"] = CircleRenderer.Instance,
        ["MinimapThicknessScale"] = BasicType.Float
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    public override string Name => "BuildArea";
}

sealed class BuildBattleModeRules : PvpModeRules
{
    /// <summary>
    /// This field initializer runs before the static constructor body, so _required is unassigned
    /// while Instance is being built, as with BuildAreaRules.
    /// </summary>
    public static readonly BuildBattleModeRules Instance = new BuildBattleModeRules();

    private static readonly ReadOnlyDictionary<string, Validatable> _required;

    static BuildBattleModeRules()
    {
        // Copies the shared PvP table so that the additions below don't alter BaseRequired, which
        // other PvP modes also read. The indexer assignments replace an entry whose key already
        // exists rather than throwing.
        Dictionary<string, Validatable> required = new(BaseRequired);

        required["Icon"] = Sprite.Instance;
        required["VictoryPointIcon"] = Sprite.Instance;
        required["VictoryPointWonIcon"] = Sprite.Instance;
        required["RefundIcon"] = Sprite.Instance;
        required["StashIcon"] = Sprite.Instance;
        required["SendToStashIcon"] = Sprite.Instance;
        required["BuildGameSpeed"] = BasicType.Float;
        required["CapturePointIncomeInterval"] = Time.Instance;
        required["BaseCountdownInterval"] = Time.Instance;
        required["FastCountdownStart"] = Time.Instance;
        required["FastCountdownInterval"] = Time.Instance;
        required["FastestCountdownStart"] = Time.Instance;
        required["ShipRules"] = ID<ShipRules>.Instance;
        required["AIRules"] = ID<ShipAIRules>.Instance;
        required["RandomOfferingsPerRound"] = BasicType.Int;
        required["ExtraFirstRoundOfferings"] = BasicType.Int;
        // Each entry is a pair of a tech-category ID and an int.
        required["TechOfferingsPerRound"] = BasicType.Array(BasicType.Tuple(ID<BuildBattleTechCategory>.Instance, BasicType.Int));
        required["Techs"] = BasicType.Array(BuildBattleTechRules.Instance);
        required["PartsWhitelist"] = BasicType.Array(ID<PartRules>.Instance);
        required["CapturePointRules"] = CapturePointRules.Instance;
        required["BuildAreaRules"] = BuildAreaRules.Instance;

        // Wrapped once, after all additions, so the exposed table can't be changed; the local
        // dictionary goes out of scope here.
        _required =
            new(required);
    }

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    /// <summary>
    /// Build battle adds no optional nodes of its own and reuses the shared PvP optional table.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    public override string Name => "BuildBattleMode";
}

class BuildBattleTechCategory
{
    /// <summary>
    /// Private and empty, so the class can't be constructed from outside; it only names the target
    /// type in ID&lt;BuildBattleTechCategory&gt;.
    /// </summary>
    private BuildBattleTechCategory()
    {

    }
}
