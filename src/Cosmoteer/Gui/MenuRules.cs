/*
 * Declares the schema of the menu rules group, almost entirely in one required table. That table
 * holds background choices, the logo ship, volume and multiplayer sounds, a long run of icon
 * sprites, spinner settings, latency levels and a lobby name generator. Only the two logo ship fly
 * sounds sit in the optional nullable table. Nested groups are reused through their shared
 * Instance fields. BasicType.Array wraps an element validator, so each MainMenuBackgrounds or
 * LatencyLevels entry is checked by the same validator as a single node.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Generators.Names;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Cosmoteer.Gui;

/// <summary>
/// Static initializers run in textual order, so Instance is constructed before the tables below are
/// assigned. The overrides read those fields each time they are called, so the order matters only
/// to code that reads them during construction.
/// </summary>
internal sealed class MenuRules : NullableGroupValidatable {
    public static readonly MenuRules Instance = new();
    public override string Name => "Menu";

    /// <summary>
    /// The three volume adjust sounds are checked by Sound, while the countdown, chat and join or
    /// leave sounds are checked by ISoundEffect. LogoShipFlyOutDelay is a plain float, while
    /// SpinnerSpeed uses Angle.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            ["MainMenuBackgrounds"] = BasicType.Array(MenuBackgroundRules.Instance),
            ["CreditsBackground"] = MenuBackgroundRules.Instance,
            ["LogoShip"] = ShipFile.Instance,
            ["MasterVolumeAdjustSound"] = Sound.Instance,
            ["EffectsVolumeAdjustSound"] = Sound.Instance,
            ["InterfaceVolumeAdjustSound"] = Sound.Instance,
            ["CountdownBeepSound"] = ISoundEffect.Instance,
            ["ChatMessageSound"] = ISoundEffect.Instance,
            ["MultiplayerJoinedSound"] = ISoundEffect.Instance,
            ["MultiplayerLeftSound"] = ISoundEffect.Instance,
            ["LogoShipFlyOutDelay"] = BasicType.Float,
            ["ShipColorSprite"] = Sprite.Instance,
            ["PlayerInGameSprite"] = Sprite.Instance,
            ["ContinueGameIcon"] = Sprite.Instance,
            ["NewGameIcon"] = Sprite.Instance,
            ["LoadGameIcon"] = Sprite.Instance,
            ["MultiplayerIcon"] = Sprite.Instance,
            ["ExitIcon"] = Sprite.Instance,
            ["NewsIcon"] = Sprite.Instance,
            ["SettingsIcon"] = Sprite.Instance,
            ["ModsIcon"] = Sprite.Instance,
            ["ShipLibraryIcon"] = Sprite.Instance,
            ["CodexIcon"] = Sprite.Instance,
            ["RoadmapIcon"] = Sprite.Instance,
            ["CommunityIcon"] = Sprite.Instance,
            ["FeedbackIcon"] = Sprite.Instance,
            ["CreditsIcon"] = Sprite.Instance,
            ["DiscordIcon"] = Sprite.Instance,
            ["SteamIcon"] = Sprite.Instance,
            ["RedditIcon"] = Sprite.Instance,
            ["BackIcon"] = Sprite.Instance,
            ["OnlineIcon"] = Sprite.Instance,
            ["LanIcon"] = Sprite.Instance,
            ["DirectConnectIcon"] = Sprite.Instance,
            ["SearchIcon"] = Sprite.Instance,
            ["LockIcon"] = Sprite.Instance,
            ["HostIcon"] = Sprite.Instance,
            ["AiIcon"] = Sprite.Instance,
            ["ObserverIcon"] = Sprite.Instance,
            ["DisconnectedIcon"] = Sprite.Instance,
            ["WaitingIcon"] = Sprite.Instance,
            ["RefreshIcon"] = Sprite.Instance,
            ["InCommsIcon"] = Sprite.Instance,
            ["Spinner"] = Sprite.Instance,
            ["SpinnerSpeed"] = Angle.Instance,
            ["LatencyLevels"] = BasicType.Array(LatencyLevel.Instance),
            ["LobbyNameGenerator"] = NameGenerator.Instance,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Both entries use ISoundEffect, the same validator as the required effect sounds; only the
    /// table they sit in differs.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable> {
            ["LogoShipFlyInSound"] = ISoundEffect.Instance,
            ["LogoShipFlyOutSound"] = ISoundEffect.Instance,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
