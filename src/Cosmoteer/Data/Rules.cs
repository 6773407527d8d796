/*
 * Checks the root of the game's rules data: a group that must list each major section, each tied
 * to that section's own rules instance, plus one optional-nullable shader. The sections run from
 * effects and shaders through ships, factions, game modes, codex and music. Validation first
 * rejects a non-group root, then checks the listed sections, then reads the separate
 * loading-screen rules file from the game folder to check four GUI nodes there. Errors from every
 * step gather in the one Context passed by reference.
 */
using System;
using System.Collections.Generic;
using ObjectText.Misc;
using ObjectText.Nodes;
using ObjectText.Analyzer.Cosmoteer.Factions;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Game;
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Analyzer.Cosmoteer.Crew;
using ObjectText.Analyzer.Cosmoteer.GalaxyMap;
using ObjectText.Analyzer.Cosmoteer.Generators.Names;
using ObjectText.Analyzer.Cosmoteer.Generators.Planets;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
using ObjectText.Analyzer.Cosmoteer.Gui;
using ObjectText.Analyzer.Cosmoteer.Modes.Career;
using ObjectText.Analyzer.Cosmoteer.Modes.Creative;
using ObjectText.Analyzer.Cosmoteer.Modes.Pvp.BuildBattle;
using ObjectText.Analyzer.Cosmoteer.Modes.Pvp.Domination;
using ObjectText.Analyzer.Cosmoteer.Modes.Pvp.Elimination;
using ObjectText.Analyzer.Cosmoteer.Modes.Pvp.Pointmatch.Arena;
using ObjectText.Analyzer.Cosmoteer.Music;
using ObjectText.Analyzer.Cosmoteer.Nebulas;
using ObjectText.Analyzer.Cosmoteer.Ships.AI;
using ObjectText.Analyzer.Cosmoteer.Ships.Buffs;
using ObjectText.Analyzer.Cosmoteer.Ships.Commands;
using ObjectText.Analyzer.Cosmoteer.Ships.Formations;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using ObjectText.Analyzer.Cosmoteer.Ships.Roles;
using ObjectText.Analyzer.Cosmoteer.Ships.Statuses;
using ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;
using KeyString = ObjectText.Analyzer.KeyString;
using ObjectText.Analyzer.Halfling.Gui;
using ObjectText.Analyzer.Cosmoteer.Codex;

namespace ObjectText.Analyzer.Cosmoteer.Data;

/// <summary>
/// Derives from NullableValidatable rather than a group type and supplies its own Validate, which
/// does the group check itself before calling ValidateAllNodes.
/// </summary>
sealed class Rules : NullableValidatable
{
    public static readonly Rules Instance = new();

    public override string Name
    {
        get => "Cosmoteer";
    }

    /// <summary>
    /// Keyed collections use BasicType.Dictionary with "Key" and "Value" as the last two arguments.
    /// Buffs and ShipAIs need IDs of their own types as keys, while TextSprites accepts any string
    /// key. DecalLayers is the only plain Int in this table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new
    (
        new Dictionary<string, Validatable>()
        {
            {"EffectBuckets", MediaEffectBucketsRules.Instance},
            {"LitSpriteShader", Shader.Instance},
            {"SpriteNormalsShader", Shader.Instance},
            {"IndicatorMaterial", Material.Instance},
            {"Widgets", WidgetRules.Instance},
            {"Buffs", BasicType.Dictionary(ID<BuffType>.Instance, BuffType.Instance, "Key", "Value")},
            {"Statuses", StatusTypes.Instance},
            {"Resources", BasicType.Array(ResourceRules.Instance)},
            {"FtlFuelResource", ID<ResourceRules>.Instance},
            {"Nuggets", NuggetRules.Instance},
            {"Nebulas", NebulaRules.Instance},
            {"Ships", BasicType.Array(ShipRules.Instance)},
            {"Doodads", BasicType.Array(DoodadRules.Instance)},
            {"Factions", BasicType.Array(FactionRules.Instance)},
            {"BuiltInShipsFolder", BasicType.AbsolutePath},
            {"Crew", CrewRules.Instance},
            {"Roles", RoleRules.Instance},
            {"Commands", CommandRules.Instance},
            {"Formations", BasicType.Array(BuiltInFormation.Instance)},
            {"CustomFormations", BasicType.Array(CustomFormationSlotRules.Instance)},
            {"Game", GameRules.Instance},
            {"Simulation", SimRules.Instance},
            {"GalaxyMap", MapRules.Instance},
            {"CareerMode", CareerModeRules.Instance},
            {"CreativeMode", CreativeModeRules.Instance},
            {"EliminationMode", EliminationModeRules.Instance},
            {"ArenaMode", ArenaModeRules.Instance},
            {"DominationMode", DominationModeRules.Instance},
            {"BuildBattleMode", BuildBattleModeRules.Instance},
            {"Codex", CodexRules.Instance},
            {"ShipAIs", BasicType.Dictionary(ID<ShipAIRules>.Instance, ShipAIRules.Instance, "Key", "Value")},
            {"BuiltinShips", BuiltinShipsDatabase.Instance},
            {"Planets", PlanetRules.Instance},
            {"Menus", MenuRules.Instance},
            {"TextSprites", BasicType.Dictionary(BasicType.String, TextSprite.Instance, "Key", "Value")},
            {"PostShaders", BasicType.Array(PostShaderRules.Instance)},
            {"Music", MusicRules.Instance},
            {"DecalLayers", BasicType.Int}
        }
    );

    /// <summary>
    /// LightBufferShader is the only entry outside the required table, listed apart from the two
    /// required shaders above.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new
    (
        new Dictionary<string, Validatable>()
        {
            {"LightBufferShader", Shader.Instance}
        }
    );

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    /// <summary>
    /// Checks the loading-screen file after the table checks, and those checks run even when the
    /// table checks have added errors; only a non-group child ends the method early.
    /// </summary>
    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {
        // Without a GroupNode there are no child nodes to check, so the method returns before
        // either the table or the loading-screen checks. The error names the child's runtime type.
        if (childInfo.Child is not GroupNode childGroupNode)
        {
            ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
            return;
        }

        // Wraps the group with the context that came with the child, so the table checks see the
        // same parent context.
        ValidateAllNodes(new(childGroupNode, childInfo.Context), ref ctx);

        // Supplies the game root folder and the CosmoteerRules value used to open the
        // loading-screen file; with root folder R the path becomes
        // R/Data/gui/loading_screen.rules, joined with the platform's separator.
        LanguageServerState state = LanguageServerStateProvider.Instance;

        // Required by the base game and so not given in the Rules file
        OTFile loadingScreenRules = new
        (
            ref ctx,
            new AbsolutePath(Path.Combine
            (
                state.CosmoteerRootFolder,
                "Data",
                "gui",
                "loading_screen.rules")
            ),
            state.CosmoteerRules
        );

        // Each of the four nodes is looked up separately: a missing one adds an error naming the
        // file, and the later lookups still run. A found node is passed with null as the second
        // tuple element.
        if (loadingScreenRules.TryGetNode(ref ctx, "Background", out IGroupedNode? bgNode))
            Image.Instance.ValidateNode((bgNode, null), ref ctx);
        else
            ctx.AddError(loadingScreenRules, $"'{loadingScreenRules.TryGetName(ref ctx)}' is missing required node 'Background'.");

        // The 2x background is checked with the same Image rules as the plain one.
        if (loadingScreenRules.TryGetNode(ref ctx, "Background2x", out IGroupedNode? bg2xNode))
            Image.Instance.ValidateNode((bg2xNode, null), ref ctx);
        else
            ctx.AddError(loadingScreenRules, $"'{loadingScreenRules.TryGetName(ref ctx)}' is missing required node 'Background2x'.");

        // LoadingBar uses ProgressBar rules, and LoadingUncachedLabel below uses Label rules.
        if (loadingScreenRules.TryGetNode(ref ctx, "LoadingBar", out IGroupedNode? barNode))
            ProgressBar.Instance.ValidateNode((barNode, null), ref ctx);
        else
            ctx.AddError(loadingScreenRules, $"'{loadingScreenRules.TryGetName(ref ctx)}' is missing required node 'LoadingBar'.");

        if (loadingScreenRules.TryGetNode(ref ctx, "LoadingUncachedLabel", out IGroupedNode? labelNode))
            Label.Instance.ValidateNode((labelNode, null), ref ctx);
        else
            ctx.AddError(loadingScreenRules, $"'{loadingScreenRules.TryGetName(ref ctx)}' is missing required node 'LoadingUncachedLabel'.");
    }
}
