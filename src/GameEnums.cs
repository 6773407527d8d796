/*
 * Builds a fixed catalogue of enumeration types for the analyzer. Each field is a static readonly
 * BasicType made by passing a list of member-name strings to BasicType.Enum. The values are
 * created once, when the containing struct is first initialized, and cannot be reassigned
 * afterwards. No initializer reads another field, so the fields do not depend on each other's
 * order and share no state. Each list passes its names exactly as written, including case, digits
 * and any leading symbol, in the order shown.
 */
using System;

namespace ObjectText.Analyzer;

/// <summary>
/// Declared as a readonly struct, but it holds only static fields, so an instance such as
/// default(GameEnums) carries no data and all use goes through the type name. The static readonly
/// initializers run together as the type initializer, in the order they are written. Reading any
/// one field therefore runs all of them first. If any BasicType.Enum call throws during that step,
/// the runtime reports it as a TypeInitializationException on the first access to any field, not
/// only the failing one.
/// </summary>
internal readonly struct GameEnums
{
    /// <summary>
    /// Fields from here through WorkshopUpload form one roughly alphabetical run, and a second run
    /// starts at AliasSize. No initializer depends on another, so a new field can go wherever it is
    /// easiest to find without changing behaviour. Each field gets its own call and its own list,
    /// so identical lists elsewhere can be edited independently.
    /// </summary>
    internal static readonly BasicType AccelerationDirection = BasicType.Enum(["Bullet", "Target", "Velocity", "FrameOfReferenceVelocity"]);
    internal static readonly BasicType AccessWarningLevel = BasicType.Enum(["None", "Weak", "Strong"]);
    internal static readonly BasicType AccumulatorBehaviour = BasicType.Enum(["Nothing", "Dissipate", "Reset"]);
    internal static readonly BasicType ActivationRangeType = BasicType.Enum(["Normal", "Unclamped", "Deceleration"]);
    /// <summary>
    /// Single positions (TopLeft through Left, walking around the eight neighbours) are followed by
    /// the combined names "Sides", "Corners" and "All". Those combined names are plain entries in
    /// the list. Nothing here gives them numeric values or says which single positions they cover.
    /// </summary>
    internal static readonly BasicType AdjacencyFlags = BasicType.Enum(["None", "TopLeft", "Top", "TopRight", "Right", "BottomRight", "Bottom", "BottomLeft", "Left", "Sides", "Corners", "All"]);
    /// <summary>
    /// Holds the same five names as BuildPointDirection, in the same order, plus a trailing "All".
    /// Editing one list does not update the other.
    /// </summary>
    internal static readonly BasicType AllowedBuildPointDirections = BasicType.Enum(["Center", "Left", "Right", "Up", "Down", "All"]);
    /// <summary>
    /// Five entries, starting with "Zero" and "MinValue". Entry positions are zero-based in the
    /// list, so "Random" sits at index 4. Inserting a name earlier shifts every later position by
    /// one.
    /// </summary>
    internal static readonly BasicType AnimStartTimeMode = BasicType.Enum(["Zero", "MinValue", "Default", "WhenSpawned", "Random"]);
    internal static readonly BasicType ArcType = BasicType.Enum(["Normal", "Targeting", "Valid"]);
    internal static readonly BasicType BlueprintGraphicsMode = BasicType.Enum(["Full", "Delta"]);
    /// <summary>
    /// The lowercase "false" and "true" sit between the capitalised "None", "Normal" and "All".
    /// Because names are passed as written, changing their case changes the strings this type is
    /// built from. Under an ordinal comparison, "false" would not match a capitalised "False".
    /// </summary>
    internal static readonly BasicType BlueprintInclusionMode = BasicType.Enum(["None", "false", "Normal", "true", "All"]);
    internal static readonly BasicType BlueprintPortConnectionMode = BasicType.Enum(["Hypothetical", "RequireRoutes", "Always"]);
    /// <summary>
    /// Twelve orderings in this sequence: Random, Nearest, Farthest, Outer, Inner, four
    /// screen-direction sweeps, Cheap, Expensive and PerlinNoise. Each sweep name pairs a start
    /// side with its opposite, for example LeftToRight followed by RightToLeft.
    /// </summary>
    internal static readonly BasicType BuildOrder = BasicType.Enum(["Random", "Nearest", "Farthest", "Outer", "Inner", "LeftToRight", "RightToLeft", "TopToBottom", "BottomToTop", "Cheap", "Expensive", "PerlinNoise"]);
    /// <summary>
    /// Five entries without the "All" that the AllowedBuildPointDirections list adds. The two
    /// fields are built by separate calls.
    /// </summary>
    internal static readonly BasicType BuildPointDirection = BasicType.Enum(["Center", "Left", "Right", "Up", "Down"]);
    internal static readonly BasicType BuildSoundType = BasicType.Enum(["None", "Structure", "Corridor", "SmallModule", "MediumModule", "LargeModule", "Door", "Different"]);
    /// <summary>
    /// Fifteen stat names, from "Cost" to "CommandPointsUsed". The four crew speed entries and the
    /// two penetration-resistance entries each sit next to each other. A new stat placed between
    /// them shifts the positions of all later names.
    /// </summary>
    internal static readonly BasicType BuiltinStat = BasicType.Enum(["Cost", "Size", "PhysicalSize", "Density", "TotalWeight", "MaxHealth", "ExplosiveDamageAbsorption", "InitialPenetrationResistance", "ContinuingPenetrationResistance", "CrewCapacity", "CrewSpeedFactor", "CrewCongestedSpeedFactor", "CrewMinimumSpeedFactor", "CommandPointsProvided", "CommandPointsUsed"]);
    internal static readonly BasicType BulletFrameOfReference = BasicType.Enum(["Grid", "Inherit", "Bullet", "HitObject"]);
    internal static readonly BasicType CameraMode = BasicType.Enum(["PanAndZoom", "FrameShips"]);
    /// <summary>
    /// Eight entries: four with a "Build" prefix, then four with a "Paint" prefix, each group using
    /// the suffixes X, Y, NESW and NWSE in the same order. The prefixes match the two names in
    /// MirrorClass, and the diagonal suffixes match the spellings used in MirrorAxis.
    /// </summary>
    internal static readonly BasicType Centerline = BasicType.Enum(["BuildX", "BuildY", "BuildNESW", "BuildNWSE", "PaintX", "PaintY", "PaintNESW", "PaintNWSE"]);
    internal static readonly BasicType ChangeStyle = BasicType.Enum(["None", "LeftClick", "RightClick"]);
    /// <summary>
    /// A list with a single name is still passed as a one-element collection, so adding more names
    /// later needs no change to the call shape.
    /// </summary>
    internal static readonly BasicType ChatMsgType = BasicType.Enum(["PlayerChat"]);
    internal static readonly BasicType CodexPageState = BasicType.Enum(["Shown", "Seen", "Hidden", "OnSeenPlayed", "NotShown"]);
    /// <summary>
    /// Starts with "None" and ends with "All", with the three object kinds in between. Like the
    /// other lists that mix single and combined names, the list itself does not relate "All" to the
    /// others.
    /// </summary>
    internal static readonly BasicType CollisionAvoidanceFlags = BasicType.Enum(["None", "Ships", "Doodads", "Nebulas", "All"]);
    internal static readonly BasicType ColorUpdateFlags = BasicType.Enum(["Dirty", "Registered"]);
    /// <summary>
    /// Three entries: "Max", "Min" and "Sum". ValueCombineMode and MultiValueMode use overlapping
    /// words in different orders, with "Add" instead of "Sum". These are separate string lists, so
    /// matching one list's spelling in another has no effect here.
    /// </summary>
    internal static readonly BasicType CombineMode = BasicType.Enum(["Max", "Min", "Sum"]);
    internal static readonly BasicType CompensationMode = BasicType.Enum(["Uniform", "Random"]);
    internal static readonly BasicType CompletionState = BasicType.Enum(["InProgress", "Completed", "Failed"]);
    internal static readonly BasicType ConcurrencyMode = BasicType.Enum(["Global", "PerShip"]);
    internal static readonly BasicType ConstructionAssistMode = BasicType.Enum(["Off", "Owned", "Allied"]);
    /// <summary>
    /// Six single actions after "None", followed by a trailing "Default" entry. "Default" is an
    /// ordinary string in the list, not the C# default keyword.
    /// </summary>
    internal static readonly BasicType ConstructionFlags = BasicType.Enum(["None", "RepairExisting", "RebuildDestroyed", "MatchBlueprints", "FireCrew", "HireCrew", "Default"]);
    /// <summary>
    /// One "Legal" entry followed by four entries prefixed "Illegal". The prefix is part of each
    /// name, so a search for names starting with "Illegal" over this list matches exactly four.
    /// </summary>
    internal static readonly BasicType ConstructionLegality = BasicType.Enum(["Legal", "IllegalUnknown", "IllegalInCombat", "IllegalOutsideSpawnArea", "IllegalSelfDestructing"]);
    internal static readonly BasicType ConstructionMode = BasicType.Enum(["InstantFree", "InstantCredits", "InstantResources", "CrewResources"]);
    internal static readonly BasicType ContainerValue = BasicType.Enum(["TotalCapacity", "RemainingCapacity", "Resources"]);
    /// <summary>
    /// Six entries beginning with "None". The last, "EjectWithKillChance", is a separate name, not
    /// a variant of "Eject", as far as the list is concerned.
    /// </summary>
    internal static readonly BasicType CrewAction = BasicType.Enum(["None", "Delete", "Kill", "Reset", "Eject", "EjectWithKillChance"]);
    internal static readonly BasicType CrewAnimation = BasicType.Enum(["Walk", "Carry", "Operate", "Idle"]);
    internal static readonly BasicType DeathCause = BasicType.Enum(["LostInSpace", "Fire"]);
    /// <summary>
    /// Holds the same two names, "Grab" and "Select", as DefaultDecalTool on the next line. They
    /// are distinct fields with separately built lists.
    /// </summary>
    internal static readonly BasicType DefaultBuildTool = BasicType.Enum(["Grab", "Select"]);
    internal static readonly BasicType DefaultDecalTool = BasicType.Enum(["Grab", "Select"]);
    /// <summary>
    /// The field is named Defaults and holds four entries, including the combined word
    /// "CollisionsOff". The field name is unrelated to the C# default keyword.
    /// </summary>
    internal static readonly BasicType Defaults = BasicType.Enum(["All", "Enemy", "None", "CollisionsOff"]);
    /// <summary>
    /// Five stages in written order, with "None" first and "Final" last. The two route-related
    /// pre-stages come before "RouteRegistration", so inserting a stage changes the position of
    /// every stage after it.
    /// </summary>
    internal static readonly BasicType DeferredProcessingStage = BasicType.Enum(["None", "PreRouteDeregistration", "PreRouteRegistration", "RouteRegistration", "Final"]);
    internal static readonly BasicType DestinationType = BasicType.Enum(["None", "Part", "Nugget", "SpacePoint", "ShipRelativeSpacePoint"]);
    internal static readonly BasicType DialogResponse = BasicType.Enum(["None", "Confirmed", "Canceled"]);
    /// <summary>
    /// Unlike most lists ending in Flags, this one has no "None" entry. It ends with "RotateEither"
    /// after the individual rotate and strafe names, and "AutoBrake" sits between the movement
    /// names and that last entry.
    /// </summary>
    internal static readonly BasicType DirectControlFlags = BasicType.Enum(["Forward", "Reverse", "RotateLeft", "RotateRight", "StrafeLeft", "StrafeRight", "AutoBrake", "RotateEither"]);
    /// <summary>
    /// Same three names, "Set", "Min" and "Max", in the same order as LifetimeMode. Each list is
    /// its own collection.
    /// </summary>
    internal static readonly BasicType DistanceMode = BasicType.Enum(["Set", "Min", "Max"]);
    internal static readonly BasicType DoorFlags = BasicType.Enum(["None", "BuiltByPlayer", "UnderConstruction", "ConvertingToUnderConstruction"]);
    internal static readonly BasicType DoorOrientation = BasicType.Enum(["Horizontal", "Vertical"]);
    /// <summary>
    /// Seven entries whose digits are part of the names, running from "Dpi100" to "Dpi300". Because
    /// the digits are inside the strings, the list carries no numeric scale of its own.
    /// </summary>
    internal static readonly BasicType DpiScaleMode = BasicType.Enum(["Dpi100", "Dpi125", "Dpi150", "Dpi175", "Dpi200", "Dpi250", "Dpi300"]);
    internal static readonly BasicType DynamicValueMode = BasicType.Enum(["None", "ParentToGrandparent", "ParentToWorldCenter", "AreaSquareKM", "AreaRadiusKM"]);
    internal static readonly BasicType EdgePanMode = BasicType.Enum(["None", "Analog", "EightWay"]);
    /// <summary>
    /// "None" followed by two removing and two un-removing entries, with parts before doors in each
    /// pair.
    /// </summary>
    internal static readonly BasicType EditMode = BasicType.Enum(["None", "RemovingParts", "RemovingDoors", "UnRemovingParts", "UnRemovingDoors"]);
    internal static readonly BasicType FactionSource = BasicType.Enum(["None", "Specific", "OwnerOfTag", "SystemController", "RandomByFactionStrength"]);
    /// <summary>
    /// Twenty-three entries ending in "All". The entry "GameSpeedControl" has the same spelling as
    /// the field declared a few lines below, but here it is only a string in this list and does not
    /// refer to that field.
    /// </summary>
    internal static readonly BasicType Features = BasicType.Enum(["Rulesets", "MaxPlayers", "Teams", "GameSpeed", "MaxShips", "Funds", "TimeLimit", "ShipAssignment", "FleetDistance", "Perimeter", "ShareTeamFunds", "FogOfWar", "AllowIllegalShips", "FriendlyFire", "LockTeams", "AllowObservers", "MaxShipValue", "GameSpeedControl", "AsteroidDensity", "NebulasType", "ShipConstruction", "ResourceDrops", "All"]);
    internal static readonly BasicType FillOrderMode = BasicType.Enum(["LineScan", "Random", "SixBySix"]);
    internal static readonly BasicType FollowRotationMode = BasicType.Enum(["WorldRelative", "FollowAngleRelative", "TargetRotationRelative"]);
    /// <summary>
    /// Three entries whose trailing digits, 0, 30 and 60, are part of the names, listed in
    /// ascending order.
    /// </summary>
    internal static readonly BasicType FpsTargetMode = BasicType.Enum(["FpsTarget0", "FpsTarget30", "FpsTarget60"]);
    /// <summary>
    /// Six reasons in written order. "ReturnToGameSetup" is last, so adding a reason before it
    /// moves it to a higher position.
    /// </summary>
    internal static readonly BasicType GameEndReason = BasicType.Enum(["Deliberate", "Kicked", "ConnectionLost", "Resyncing", "Loading", "ReturnToGameSetup"]);
    /// <summary>
    /// Ten reasons. "Unknown" is the ninth entry, not the last, and "TooManyPasswordAttempts"
    /// follows it.
    /// </summary>
    internal static readonly BasicType GameJoinDenyReason = BasicType.Enum(["GameNotRunning", "VersionIncompatible", "DataIncompatible", "ModsIncompatible", "GameClosed", "GameFull", "IncorrectPassword", "Banned", "Unknown", "TooManyPasswordAttempts"]);
    internal static readonly BasicType GameSpeedControl = BasicType.Enum(["Disabled", "HostOnly", "Everyone"]);
    internal static readonly BasicType GapFillMode = BasicType.Enum(["TwoSides", "ThreeSides"]);
    internal static readonly BasicType GridStyle = BasicType.Enum(["Lines", "Crosses", "Off"]);
    /// <summary>
    /// Thirteen entries: five plain feature names, then seven names prefixed "Disable", then "All".
    /// The "Disable" entries are separate names, not negated forms of the others.
    /// </summary>
    internal static readonly BasicType GuiFeatures = BasicType.Enum(["TimeRemaining", "VictoryDefeat", "NextGameCountdown", "Forfeit", "Scoreboard", "DisableMoney", "DisableMap", "DisableSpeed", "DisableBuild", "DisablePaint", "DisableShipEdit", "DisableShipScreenshot", "All"]);
    internal static readonly BasicType HealthType = BasicType.Enum(["Operational", "Structural"]);
    internal static readonly BasicType HeightMapLayerBlendMode = BasicType.Enum(["Add", "Subtract", "Multiply", "Replace", "Min", "Max"]);
    internal static readonly BasicType HitEffectFlags = BasicType.Enum(["None", "DontSpawnUnderlying", "IsDeconstruction"]);
    internal static readonly BasicType HostDisconnectReason = BasicType.Enum(["Canceled", "Kicked", "ConnectionLost"]);
    internal static readonly BasicType IconValueMode = BasicType.Enum(["None", "Distance", "Percentage"]);
    internal static readonly BasicType IncludeInBlueprintsMode = BasicType.Enum(["False", "@false", "True", "@true", "Dynamic", "dynamic"]);
    internal static readonly BasicType IndicatorInteractionsMode = BasicType.Enum(["Full", "Partial", "None"]);
    /// <summary>
    /// Ten start states: the main menu, two new-game modes, two load choices, the lobby and four
    /// editors, in that order.
    /// </summary>
    internal static readonly BasicType InitialState = BasicType.Enum(["MainMenu", "NewGameCareerMode", "NewGameCreativeMode", "LoadTestGame", "LoadLastSave", "MultiplayerLobby", "TextureGeneratorEditor", "PlanetGeneratorEditor", "BackgroundEditor", "ParticleEffectEditor"]);
    internal static readonly BasicType IntegrityHashPhase = BasicType.Enum(["None", "TickStart", "FixedUpdate"]);
    internal static readonly BasicType InterpolateMode = BasicType.Enum(["Off", "Rgb", "Hsv"]);
    /// <summary>
    /// Thirteen entries starting with "None". "CantRemoveLastPart" has no apostrophe in the string.
    /// </summary>
    internal static readonly BasicType InvalidReasons = BasicType.Enum(["None", "NotContiguous", "ProhibitedZones", "MaxBordersExceeded", "RequiredCategoriesNotMet", "CategorySlotsExceeded", "PartNotBuildable", "MinimumCategoriesNotMet", "ExistingPart", "CantRemoveLastPart", "Blocked", "NotAllowed", "PartLocked"]);
    internal static readonly BasicType JobUpdateMode = BasicType.Enum(["Add", "Remove", "Update"]);
    internal static readonly BasicType LifetimeMode = BasicType.Enum(["Set", "Min", "Max"]);
    internal static readonly BasicType LoadSaveGameDialogMode = BasicType.Enum(["Load", "Save"]);
    internal static readonly BasicType LobbySubscriptions = BasicType.Enum(["None", "Games", "Players", "Chat"]);
    internal static readonly BasicType LobbyType = BasicType.Enum(["CoOp", "PvP"]);
    internal static readonly BasicType MPBlipColorMode = BasicType.Enum(["RandomPerPlayer", "RandomPerTeam", "FriendAndFoe"]);
    /// <summary>
    /// Five entries, all prefixed "Jumping", listed in the sequence ReadyToJump, RemoveShips,
    /// FreezeSim, SwitchSim, ClearDestination.
    /// </summary>
    internal static readonly BasicType MPSignals = BasicType.Enum(["JumpingReadyToJump", "JumpingRemoveShips", "JumpingFreezeSim", "JumpingSwitchSim", "JumpingClearDestination"]);
    /// <summary>
    /// Two entries, "Displayed" and "Confirmed". The field name MPBasicType is used as it stands.
    /// </summary>
    internal static readonly BasicType MPBasicType = BasicType.Enum(["Displayed", "Confirmed"]);
    internal static readonly BasicType MiniviewCombatMode = BasicType.Enum(["DontShow", "ShowPlayer", "ShowEnemy", "Auto"]);
    internal static readonly BasicType MiniviewNonCombatMode = BasicType.Enum(["DontShow", "ShowPlayer", "Auto"]);
    /// <summary>
    /// Seven entries: two single axes, "Both", two diagonals, "BothDiagonal" and "All". The
    /// combined names are plain strings with no stated link to the single axes.
    /// </summary>
    internal static readonly BasicType MirrorAxis = BasicType.Enum(["Vertical", "Horizontal", "Both", "DiagonalNESW", "DiagonalNWSE", "BothDiagonal", "All"]);
    internal static readonly BasicType MirrorClass = BasicType.Enum(["Build", "Paint"]);
    internal static readonly BasicType MissionAssociation = BasicType.Enum(["None", "Untracked", "Tracked"]);
    internal static readonly BasicType MissionSourceType = BasicType.Enum(["Ship", "SimGlobal", "GameGlobal"]);
    internal static readonly BasicType ModInstallSource = BasicType.Enum(["User", "BuiltIn", "Workshop"]);
    /// <summary>
    /// The field has the short name Mode and holds two entries, "Image" and "Gif". A nearby field
    /// with a more specific name would not conflict, since every field here is reached through
    /// GameEnums.
    /// </summary>
    internal static readonly BasicType Mode = BasicType.Enum(["Image", "Gif"]);
    internal static readonly BasicType ModsSyncMode = BasicType.Enum(["AddMissing", "NotifyMissing", "SyncWithHost"]);
    /// <summary>
    /// Ten storage strategies in three groups by prefix: two order names ("InOrder",
    /// "InReverseOrder"), four "Prioritize" names and four "Distribute" names.
    /// </summary>
    internal static readonly BasicType MultiResourceStorageMode = BasicType.Enum(["InOrder", "InReverseOrder", "PrioritizeMostEmptyCapacity", "PrioritizeLeastEmptyCapacity", "PrioritizeMostResources", "PrioritizeLeastResources", "DistributeEvenly", "DistributeRandomly", "DistributeProportionallyByAvailable", "DistributeProportionallyByCapacity"]);
    /// <summary>
    /// Same four names, in the same order, as ButtonCombineMode in the second run: "All", "Any",
    /// "One", "None".
    /// </summary>
    internal static readonly BasicType MultiToggleMode = BasicType.Enum(["All", "Any", "One", "None"]);
    internal static readonly BasicType MultiValueMode = BasicType.Enum(["Add", "Multiply", "Min", "Max", "Average"]);
    internal static readonly BasicType NebulaFeatherType = BasicType.Enum(["LogicalFeather", "AvoidDistance"]);
    internal static readonly BasicType NonContiguousCrewSearchMode = BasicType.Enum(["Disabled", "EnabledRequireAirlock", "EnabledWithoutAirlock"]);
    internal static readonly BasicType NuggetDropSource = BasicType.Enum(["Part", "Storage", "Crew"]);
    internal static readonly BasicType NuggetFlags = BasicType.Enum(["None", "BelongsToPlayer"]);
    /// <summary>
    /// "None", ten object kinds, and "All" at the end, twelve entries in total. "JunkShips" and
    /// "NonJunkShips" are listed separately rather than as one name with a qualifier.
    /// </summary>
    internal static readonly BasicType ObjectTypes = BasicType.Enum(["None", "JunkShips", "NonJunkShips", "Asteroids", "HomelessSpaceCrew", "Nuggets", "Bullets", "Planets", "Nebulas", "POIs", "Particles", "All"]);
    /// <summary>
    /// Zero-based positions in the list are Right 0, Down 1, Left 2 and Up 3. Reordering the names
    /// changes each one's position.
    /// </summary>
    internal static readonly BasicType OrthogonalRotation = BasicType.Enum(["Right", "Down", "Left", "Up"]);
    internal static readonly BasicType OverlayState = BasicType.Enum(["Dim", "Pulsing", "Selected"]);
    /// <summary>
    /// Ten entries beginning with "None". "DebugSavingComponents" is the last entry, so a new flag
    /// added before it shifts its position.
    /// </summary>
    internal static readonly BasicType PartFlags = BasicType.Enum(["None", "SpawnedFromDestroyed", "Salvaged", "SelfDestructing", "BuiltByPlayer", "SpawnUnderlying", "UnderConstruction", "NoComponents", "DontKill", "DebugSavingComponents"]);
    internal static readonly BasicType PartHitAreaMode = BasicType.Enum(["None", "HitPoint", "PartRect"]);
    internal static readonly BasicType PartInputMode = BasicType.Enum(["Off", "SelectedShipOnly", "On"]);
    internal static readonly BasicType PartNetworkPortOverlayIconDrawMode = BasicType.Enum(["Never", "Primary", "CanConnect", "Always"]);
    internal static readonly BasicType PartNetworkPortOverlayRouteDrawMode = BasicType.Enum(["Never", "Connected", "Always"]);
    internal static readonly BasicType PartPlacementStrategy = BasicType.Enum(["None", "Centralized", "Protected", "AlignWithSimilar"]);
    internal static readonly BasicType PartRectType = BasicType.Enum(["Normal", "Physical"]);
    internal static readonly BasicType PartTargeterTypes = BasicType.Enum(["Ships", "Parts", "ShipLocalPoint"]);
    internal static readonly BasicType PartToggleDisplayOrder = BasicType.Enum(["First", "Last"]);
    internal static readonly BasicType PartToggleGuiStyle = BasicType.Enum(["CycledButton", "Switch", "OffAlertSwitch", "OnAlertSwitch", "Popout"]);
    internal static readonly BasicType PartType = BasicType.Enum(["Producer", "Consumer"]);
    internal static readonly BasicType ParticleEffectSharing = BasicType.Enum(["None", "Global"]);
    internal static readonly BasicType PlanetRenderStage = BasicType.Enum(["Lower", "Upper"]);
    internal static readonly BasicType PlayerLeaveCause = BasicType.Enum(["Left", "Disconnected", "Kicked"]);
    /// <summary>
    /// All five entries start with "Queued", followed by Part or Door and then an action. Repair
    /// appears only for parts.
    /// </summary>
    internal static readonly BasicType QueuedConstructionType = BasicType.Enum(["QueuedPartConstruction", "QueuedPartDeconstruction", "QueuedDoorConstruction", "QueuedDoorDeconstruction", "QueuedPartRepair"]);
    internal static readonly BasicType ReadyState = BasicType.Enum(["No", "Partial", "Full"]);
    internal static readonly BasicType ResourceDisplayMode = BasicType.Enum(["None", "Context", "All", "Owned", "Construction"]);
    internal static readonly BasicType ResourceTypeFlexibility = BasicType.Enum(["None", "Flexible", "ContainsFlexible"]);
    internal static readonly BasicType RootLocationMode = BasicType.Enum(["Parent", "Grandparent", "WorldCenter", "Tag", "MinTierGate"]);
    internal static readonly BasicType RoundMode = BasicType.Enum(["Up", "Down", "Nearest"]);
    /// <summary>
    /// Seven allegiance names. The two "Faction" entries, "FactionMilitary" and "FactionCivilian",
    /// come next to each other before "Unique".
    /// </summary>
    internal static readonly BasicType ShipAllegiance = BasicType.Enum(["Player", "Neutral", "Barbarian", "Junk", "FactionMilitary", "FactionCivilian", "Unique"]);
    internal static readonly BasicType ShipAssignMode = BasicType.Enum(["Self", "Host", "Team", "All"]);
    internal static readonly BasicType ShipButtonMode = BasicType.Enum(["Empty", "EmptyAddable", "HasShip"]);
    internal static readonly BasicType ShipCommandType = BasicType.Enum(["Follow", "MoveToLocation", "Attack"]);
    internal static readonly BasicType ShipDialogMode = BasicType.Enum(["Load", "Save", "Buy", "PlayTest", "Organize"]);
    internal static readonly BasicType ShipDisplayCategory = BasicType.Enum(["None", "DirectControlTarget", "Selected"]);
    /// <summary>
    /// Eight entries that step around the compass names in order, starting at "UpLeft" and ending
    /// at "Left", so each entry is next to the one before it in that circle.
    /// </summary>
    internal static readonly BasicType ShipFlightDirection = BasicType.Enum(["UpLeft", "Up", "UpRight", "Right", "DownRight", "Down", "DownLeft", "Left"]);
    internal static readonly BasicType ShipIconType = BasicType.Enum(["Indicator", "ShipsCard"]);
    internal static readonly BasicType ShipPreviewMode = BasicType.Enum(["Off", "Team", "All"]);
    /// <summary>
    /// Seven render stages from "Lowest" to "Highest", with "Crew" between "Middle" and "High" and
    /// "Indicators" after "Highest".
    /// </summary>
    internal static readonly BasicType ShipRenderStage = BasicType.Enum(["Lowest", "Low", "Middle", "Crew", "High", "Highest", "Indicators"]);
    internal static readonly BasicType ShipSortMode = BasicType.Enum(["Name", "CostLow", "CostHigh", "CrewLeast", "CrewMost", "Newest", "Oldest"]);
    internal static readonly BasicType ShipType = BasicType.Enum(["SourceShip", "HitShip"]);
    internal static readonly BasicType SimGenerationFlags = BasicType.Enum(["None", "Planets", "FtlGates", "Nebulas"]);
    internal static readonly BasicType SimpleValueModificationMode = BasicType.Enum(["Replace", "Add", "Subtract", "Multiply", "Divide"]);
    /// <summary>
    /// Ends with "Null", an ordinary string entry, not the C# null literal. The first three names
    /// match the start of SourceType a few lines below.
    /// </summary>
    internal static readonly BasicType SinkType = BasicType.Enum(["BaseResourceStorage", "TypedResourceGridTile", "FlexResourceGridTile", "Airlock", "PartConstructionSink", "DoorConstructionSink", "PartRepairSink", "Null"]);
    internal static readonly BasicType SoftRepairType = BasicType.Enum(["Simultaneous", "Blocking"]);
    internal static readonly BasicType SortMode = BasicType.Enum(["Name", "Favorite", "Role", "Job"]);
    internal static readonly BasicType SortBasicType = BasicType.Enum(["Money", "Fame", "Reputation"]);
    /// <summary>
    /// Shares its first three names with SinkType and likewise ends with the string "Null". Between
    /// them are "Nugget" and "CrewSoul".
    /// </summary>
    internal static readonly BasicType SourceType = BasicType.Enum(["BaseResourceStorage", "TypedResourceGridTile", "FlexResourceGridTile", "Nugget", "CrewSoul", "Null"]);
    internal static readonly BasicType SpawnAtType = BasicType.Enum(["Player", "SimGlobal", "GameGlobal", "Tag"]);
    internal static readonly BasicType SpawnedObjectSearchMode = BasicType.Enum(["First", "Latest", "Nearest", "Random"]);
    /// <summary>
    /// Starts with "None" and lists six feature names. "OperationalStation" is a separate entry
    /// from "Station".
    /// </summary>
    internal static readonly BasicType SpawnedShipFeatures = BasicType.Enum(["None", "Landmark", "Station", "OperationalStation", "FtlPoint", "HideUntilDiscovered", "Invulnerable"]);
    internal static readonly BasicType SplitQuadMode = BasicType.Enum(["Top", "Bottom", "Both"]);
    internal static readonly BasicType StasisMode = BasicType.Enum(["Normal", "Root", "Exempt"]);
    internal static readonly BasicType StatCollectionMode = BasicType.Enum(["StatBlocks", "Providers", "ProvidersThenStatBlocks"]);
    /// <summary>
    /// Eight combine modes. The three "...AndCombineValue" entries each follow the plain version of
    /// their first word, such as "Extend" then "ExtendAndCombineValue".
    /// </summary>
    internal static readonly BasicType StatusCombineMode = BasicType.Enum(["ApplyNewInstance", "AbortApplication", "CombineValue", "Replace", "Extend", "ExtendAndCombineValue", "Refresh", "RefreshAndCombineValue"]);
    internal static readonly BasicType StatusLayer = BasicType.Enum(["Tile", "Part"]);
    internal static readonly BasicType StatusPickingMode = BasicType.Enum(["First", "Last", "MinValue", "MaxValue", "Random"]);
    internal static readonly BasicType StatusValueRenderMode = BasicType.Enum(["None", "First", "Max", "Min", "Combined"]);
    internal static readonly BasicType StatusValueType = BasicType.Enum(["Raw", "Interpolated"]);
    internal static readonly BasicType SubnetNodeType = BasicType.Enum(["Member", "Accessible", "AccessibleBorder"]);
    internal static readonly BasicType SubnetworkNodeAccessFlags = BasicType.Enum(["Inbound", "Outbound", "InboundOutbound"]);
    /// <summary>
    /// Identical to TargetLineState on the next line: "Dim", "Full", "Selected". The two are built
    /// by separate calls.
    /// </summary>
    internal static readonly BasicType SupplyLineState = BasicType.Enum(["Dim", "Full", "Selected"]);
    internal static readonly BasicType TargetLineState = BasicType.Enum(["Dim", "Full", "Selected"]);
    /// <summary>
    /// Nine target kinds. "None" sits fourth rather than first, so it is at position 3, not 0.
    /// </summary>
    internal static readonly BasicType TargetType = BasicType.Enum(["Ship", "Part", "Bullet", "None", "ShipRelativeTarget", "SpaceCrew", "SalvageJob", "CollectNuggetTarget", "MoveCrewTarget"]);
    internal static readonly BasicType TextureLayerBlendMode = BasicType.Enum(["AlphaBlend", "Add", "Subtract", "Multiply", "Replace", "Min", "Max"]);
    internal static readonly BasicType TierCombine = BasicType.Enum(["Range", "Max", "ValueSum", "None"]);
    internal static readonly BasicType TradeType = BasicType.Enum(["None", "Buy", "BuyBack", "Sell", "SellBack", "NpcTrade", "PrePurchased", "PrePurchasedReturn"]);
    /// <summary>
    /// "None" is the last entry here, at position 4, unlike most lists in this struct, where "None"
    /// comes first.
    /// </summary>
    internal static readonly BasicType TravelDirection = BasicType.Enum(["Up", "Left", "Right", "Down", "None"]);
    internal static readonly BasicType TriggerOperation = BasicType.Enum(["Accumulate", "Dissipate", "Set", "MultiplyFromBase"]);
    internal static readonly BasicType TweenMode = BasicType.Enum(["Linear", "EaseIn", "EaseOut", "EaseInOut"]);
    internal static readonly BasicType UpdateFlags = BasicType.Enum(["UpdateQuads", "UpdateStaticQuads", "UnassignJob", "RegisterPath", "Arrived", "Stunned"]);
    /// <summary>
    /// Nine flags with no "None" entry, from "Build" to "BlueprintsOnly".
    /// </summary>
    internal static readonly BasicType UpdateShipFlags = BasicType.Enum(["Build", "Repair", "DestroyBlocking", "ClearDestroyed", "ManualCrewUpdate", "UpdateDestroyed", "AllowPartialConstruction", "ApplyBlueprintMetadata", "BlueprintsOnly"]);
    internal static readonly BasicType ValueChangeDirection = BasicType.Enum(["Negative", "Positive", "Any"]);
    internal static readonly BasicType ValueCombineMode = BasicType.Enum(["Max", "Min", "Add", "Multiply"]);
    /// <summary>
    /// Begins with the same five names, in the same order, as SimpleValueModificationMode, then
    /// adds "Lerp" and "ReverseLerp".
    /// </summary>
    internal static readonly BasicType ValueModificationMode = BasicType.Enum(["Replace", "Add", "Subtract", "Multiply", "Divide", "Lerp", "ReverseLerp"]);
    internal static readonly BasicType ValueOperator = BasicType.Enum(["Divide", "Power", "Modulo", "Subtract"]);
    internal static readonly BasicType VelocityIndicatorDisplayMode = BasicType.Enum(["All", "Selected", "DirectControl", "None"]);
    internal static readonly BasicType VoteMode = BasicType.Enum(["Majority", "Unanimous"]);
    internal static readonly BasicType VoteResult = BasicType.Enum(["Passed", "Failed"]);
    /// <summary>
    /// Seven entries. Several correspond by spelling to entries in TargetType, such as "Bullets"
    /// and "Bullet", but the words differ and the lists are built separately.
    /// </summary>
    internal static readonly BasicType WeaponTargetType = BasicType.Enum(["ShipParts", "ShipCenters", "Bullets", "Crew", "Salvage", "CollectNuggets", "MoveCrew"]);
    internal static readonly BasicType WeaponToggleOnMode = BasicType.Enum(["WantsAndReadyToFire", "WantsToFire", "HasTarget", "HasTargetExceptShipRelative", "IsReloaded"]);
    internal static readonly BasicType WorkshopUpload = BasicType.Enum(["Allow", "Disallow", "SubfoldersOnly"]);
    /// <summary>
    /// The second alphabetical run begins here and continues to WriteFlags. Fields in this run
    /// follow the same pattern and also do not depend on one another.
    /// </summary>
    internal static readonly BasicType AliasSize = BasicType.Enum(["None", "Bits8", "Bits16", "Bits32"]);
    internal static readonly BasicType AnchorPresets = BasicType.Enum(["TopLeft", "TopCenter", "TopRight", "LeftCenter", "Center", "RightCenter", "BottomLeft", "BottomCenter", "BottomRight", "LeftStretch", "RightStretch", "TopStretch", "BottomStretch", "Fill"]);
    internal static readonly BasicType AnimationWrapMode = BasicType.Enum(["Loop", "Clamp", "PingPong"]);
    /// <summary>
    /// "None" followed by three entries whose digits 2, 4 and 8 are part of the names, in ascending
    /// order.
    /// </summary>
    internal static readonly BasicType AntialiasMode = BasicType.Enum(["None", "Multisample2", "Multisample4", "Multisample8"]);
    internal static readonly BasicType AspectMode = BasicType.Enum(["Stretch", "Crop", "Enlarge", "AdjustX", "AdjustY", "Letterbox"]);
    internal static readonly BasicType AutoSizeMode = BasicType.Enum(["Disable", "Enable", "CalculateOnly"]);
    internal static readonly BasicType AxisCombineMode = BasicType.Enum(["Add", "Multiply", "Min", "Max", "FirstNonZero"]);
    /// <summary>
    /// A single-entry list, "HasReturnCode". Adding names later keeps this one at position 0.
    /// </summary>
    internal static readonly BasicType BitFlags = BasicType.Enum(["HasReturnCode"]);
    internal static readonly BasicType BlendFactor = BasicType.Enum(["Zero", "One", "SourceColor", "InverseSourceColor", "SourceAlpha", "InverseSourceAlpha", "DestColor", "InverseDestColor", "DestAlpha", "InverseDestAlpha"]);
    internal static readonly BasicType BlendOperator = BasicType.Enum(["Add", "SubtractSourceFromDest", "SubtractDestFromSource", "Min", "Max"]);
    internal static readonly BasicType BodyType = BasicType.Enum(["Static", "Kinematic", "Dynamic"]);
    internal static readonly BasicType BreakableBodyState = BasicType.Enum(["Unbroken", "ShouldBreak", "Broken"]);
    internal static readonly BasicType ButtonCombineMode = BasicType.Enum(["All", "Any", "One", "None"]);
    /// <summary>
    /// Thirty-three entries: "None", then "Cat1" through "Cat31" without zero-padding, then "All".
    /// ControllerCategory uses zero-padded "Cat01" spellings, so the same number is written
    /// differently in the two lists.
    /// </summary>
    internal static readonly BasicType Category = BasicType.Enum(["None", "Cat1", "Cat2", "Cat3", "Cat4", "Cat5", "Cat6", "Cat7", "Cat8", "Cat9", "Cat10", "Cat11", "Cat12", "Cat13", "Cat14", "Cat15", "Cat16", "Cat17", "Cat18", "Cat19", "Cat20", "Cat21", "Cat22", "Cat23", "Cat24", "Cat25", "Cat26", "Cat27", "Cat28", "Cat29", "Cat30", "Cat31", "All"]);
    internal static readonly BasicType ChannelMask = BasicType.Enum(["None", "Red", "Green", "Blue", "Alpha", "Colors", "All"]);
    internal static readonly BasicType CharSide = BasicType.Enum(["Left", "Right"]);
    internal static readonly BasicType ClickMode = BasicType.Enum(["OnRelease", "OnPress"]);
    /// <summary>
    /// Single-letter channel names plus "All", five entries. ChannelMask above uses full color
    /// words plus "None" and "Colors" instead.
    /// </summary>
    internal static readonly BasicType ColorChannelMask = BasicType.Enum(["R", "G", "B", "A", "All"]);
    internal static readonly BasicType ColorblindFilterMode = BasicType.Enum(["None", "Protanopia", "Deuteranopia", "Tritanopia", "Achromatopsia"]);
    internal static readonly BasicType CompressionFormat = BasicType.Enum(["None", "NoAlpha", "AlphaCutout", "FullAlpha", "NormalMap"]);
    internal static readonly BasicType ConnectionResponse = BasicType.Enum(["Accepted", "Denied", "TimedOut", "Canceled"]);
    internal static readonly BasicType ContactFeatureType = BasicType.Enum(["Vertex", "Face"]);
    internal static readonly BasicType ContactType = BasicType.Enum(["NotSupported", "Polygon", "PolygonAndCircle", "Circle", "EdgeAndPolygon", "EdgeAndCircle", "ChainAndPolygon", "ChainAndCircle"]);
    /// <summary>
    /// Thirty-three entries: "None", "Cat01" through "Cat31" padded to two digits, then "All".
    /// Under an ordinal comparison, "Cat01" and "Cat1" are different strings.
    /// </summary>
    internal static readonly BasicType ControllerCategory = BasicType.Enum(["None", "Cat01", "Cat02", "Cat03", "Cat04", "Cat05", "Cat06", "Cat07", "Cat08", "Cat09", "Cat10", "Cat11", "Cat12", "Cat13", "Cat14", "Cat15", "Cat16", "Cat17", "Cat18", "Cat19", "Cat20", "Cat21", "Cat22", "Cat23", "Cat24", "Cat25", "Cat26", "Cat27", "Cat28", "Cat29", "Cat30", "Cat31", "All"]);
    internal static readonly BasicType Corner = BasicType.Enum(["TopLeft", "TopRight", "BottomLeft", "BottomRight"]);
    internal static readonly BasicType CornerCheckMode = BasicType.Enum(["Always", "Never", "Manhattan", "Euclidean"]);
    internal static readonly BasicType CurveContinuity = BasicType.Enum(["Smooth", "Step"]);
    internal static readonly BasicType CurveLoopType = BasicType.Enum(["Constant", "Cycle", "CycleOffset", "Oscillate", "Linear"]);
    internal static readonly BasicType CurveTangent = BasicType.Enum(["Flat", "Linear", "Smooth"]);
    internal static readonly BasicType DebugMode = BasicType.Enum(["None", "FpsInCorner", "FpsFollowsCursor", "Full"]);
    internal static readonly BasicType DecayModes = BasicType.Enum(["None", "Step", "Linear", "InverseSquare", "Curve"]);
    internal static readonly BasicType DesiredSizeMultiOperation = BasicType.Enum(["Add", "Max", "Min"]);
    internal static readonly BasicType DimensionMask = BasicType.Enum(["X", "Y", "All"]);
    /// <summary>
    /// Three entries. "HorizontalSlider" is a separate name placed after "Vertical", not a variant
    /// tied to "Horizontal" by the list.
    /// </summary>
    internal static readonly BasicType Direction = BasicType.Enum(["Horizontal", "Vertical", "HorizontalSlider"]);
    internal static readonly BasicType DisconnectionCause = BasicType.Enum(["DeliberateLocal", "DeliberateRemote", "NotResponding", "RemovedFromSet"]);
    internal static readonly BasicType DockMode = BasicType.Enum(["Left", "Right", "Top", "Bottom"]);
    internal static readonly BasicType DragAndDropState = BasicType.Enum(["None", "Dragging", "Hovering"]);
    /// <summary>
    /// Five policies: two insert, two replace, and "DoNothing" last. In each pair, "First" comes
    /// before "Last".
    /// </summary>
    internal static readonly BasicType DuplicatePolicy = BasicType.Enum(["InsertFirst", "InsertLast", "ReplaceFirst", "ReplaceLast", "DoNothing"]);
    internal static readonly BasicType EPAxisType = BasicType.Enum(["Unknown", "EdgeA", "EdgeB"]);
    internal static readonly BasicType Edges = BasicType.Enum(["None", "Left", "Right", "Top", "Bottom", "All"]);
    /// <summary>
    /// Starts with "None", then "ReadOnly", then two pairs in which each plain name is followed by
    /// its "Elements" form, such as "Nullable" then "ElementsNullable".
    /// </summary>
    internal static readonly BasicType EditorFlags = BasicType.Enum(["None", "ReadOnly", "Nullable", "ElementsNullable", "Polymorphic", "ElementsPolymorphic"]);
    internal static readonly BasicType EditorFormFactor = BasicType.Enum(["Inline", "InlineSmallLabel", "Below", "ExpandableBelow", "ExpandableBelowOrPopout"]);
    /// <summary>
    /// Fourteen states, from "Start" through the comment, quote and verbatim-quote states, ending
    /// with "AddToken" and "Error". PState further down ends with the same two names.
    /// </summary>
    internal static readonly BasicType FState = BasicType.Enum(["Start", "Identifier", "Whitespace", "Slash", "MaybeCommentStart", "LineComment", "BlockComment", "BlockCommentMaybeEnd", "Quote", "QuoteBackslash", "VerbatimQuoteMaybeStartOrEnd", "VerbatimQuote", "AddToken", "Error"]);
    internal static readonly BasicType FilterType = BasicType.Enum(["LowPass", "LowPassAmplify", "HighPass", "HighPassAmplify", "BandPassAmplify", "Notch"]);
    internal static readonly BasicType FontStyle = BasicType.Enum(["Regular", "Bold", "Italic", "Underline", "Strikeout"]);
    internal static readonly BasicType ForceTypes = BasicType.Enum(["Point", "Line", "Area"]);
    internal static readonly BasicType FpsCompensationMode = BasicType.Enum(["None", "Uniform", "Random"]);
    /// <summary>
    /// Six entries, one for each ordering of Input, Update and Draw. Three items have 3 × 2 × 1 = 6
    /// orderings, and every entry ends with "Present".
    /// </summary>
    internal static readonly BasicType GameLoopOrder = BasicType.Enum(["InputUpdateDrawPresent", "UpdateInputDrawPresent", "InputDrawUpdatePresent", "UpdateDrawInputPresent", "DrawInputUpdatePresent", "DrawUpdateInputPresent"]);
    internal static readonly BasicType GravityType = BasicType.Enum(["Linear", "DistanceSquared"]);
    internal static readonly BasicType HAlignment = BasicType.Enum(["Left", "Center", "Right"]);
    /// <summary>
    /// Eight entries: "None", six directions starting at "E" and going through NE, NW, W, SW and
    /// SE, then "All". VHexDirection uses a different set of six.
    /// </summary>
    internal static readonly BasicType HHexDirection = BasicType.Enum(["None", "E", "NE", "NW", "W", "SW", "SE", "All"]);
    internal static readonly BasicType HexOffsetType = BasicType.Enum(["Odd", "Even"]);
    internal static readonly BasicType HorizontalFillMode = BasicType.Enum(["AlwaysFull", "LeftToRight", "RightToLeft", "CenterOut"]);
    /// <summary>
    /// One hundred and seven key names, from D0–D9 and A–Z through "Apps". The list keeps left and
    /// right forms of Control, Alt, Shift and Command and includes "NumPadEnter". The same order
    /// reappears with an "Hw" prefix in Key and an "HwKey" prefix in InputButtonID.
    /// </summary>
    internal static readonly BasicType HwKey = BasicType.Enum(["D0", "D1", "D2", "D3", "D4", "D5", "D6", "D7", "D8", "D9", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z", "Quote", "Backspace", "BackslashPipe", "CapsLock", "Colon", "CommaLesser", "Delete", "DownArrow", "End", "PlusEquals", "Escape", "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12", "F13", "F14", "F15", "TildeBacktick", "Home", "Insert", "LeftBracket", "LeftControl", "LeftArrow", "LeftAlt", "LeftShift", "MinusUnderscore", "NumLock", "NumPad0", "NumPad1", "NumPad2", "NumPad3", "NumPad4", "NumPad5", "NumPad6", "NumPad7", "NumPad8", "NumPad9", "NumPadEnter", "NumPadMinus", "NumPadPeriod", "NumPadPlus", "NumPadSlash", "NumPadStar", "PageDown", "PageUp", "Pause", "PeriodGreater", "RightBracket", "RightControl", "Enter", "RightArrow", "RightAlt", "RightShift", "ScrollLock", "SlashQuestion", "Space", "PrintScreen", "Tab", "UpArrow", "LeftCommand", "RightCommand", "Apps"]);
    internal static readonly BasicType ImageFileFormat = BasicType.Enum(["Bmp", "Png", "Jpeg"]);
    internal static readonly BasicType InnerRectMode = BasicType.Enum(["Fill", "TopLeft", "Top", "TopRight", "Left", "Center", "Right", "BottomLeft", "Bottom", "BottomRight", "LeftStretch", "RightStretch", "TopStretch", "BottomStretch"]);
    /// <summary>
    /// A single entry. Compare InputAxisID on the next line, which splits motion into separate X, Y
    /// and wheel entries.
    /// </summary>
    internal static readonly BasicType Input2AxisID = BasicType.Enum(["MouseVelocity"]);
    internal static readonly BasicType InputAxisID = BasicType.Enum(["MouseXVelocity", "MouseYVelocity", "MouseWheelVelocity"]);
    internal static readonly BasicType InputBlockMode = BasicType.Enum(["Auto", "Always", "Never"]);
    /// <summary>
    /// Five mouse entries, then every HwKey name prefixed "HwKey", then every ViKey name prefixed
    /// "ViKey", then three lock toggles. Adding a key to HwKey or ViKey does not update this list,
    /// and inserting one here shifts all later positions.
    /// </summary>
    internal static readonly BasicType InputButtonID = BasicType.Enum(["MouseLeft", "MouseRight", "MouseMiddle", "Mouse4", "Mouse5", "HwKeyD0", "HwKeyD1", "HwKeyD2", "HwKeyD3", "HwKeyD4", "HwKeyD5", "HwKeyD6", "HwKeyD7", "HwKeyD8", "HwKeyD9", "HwKeyA", "HwKeyB", "HwKeyC", "HwKeyD", "HwKeyE", "HwKeyF", "HwKeyG", "HwKeyH", "HwKeyI", "HwKeyJ", "HwKeyK", "HwKeyL", "HwKeyM", "HwKeyN", "HwKeyO", "HwKeyP", "HwKeyQ", "HwKeyR", "HwKeyS", "HwKeyT", "HwKeyU", "HwKeyV", "HwKeyW", "HwKeyX", "HwKeyY", "HwKeyZ", "HwKeyQuote", "HwKeyBackspace", "HwKeyBackslashPipe", "HwKeyCapsLock", "HwKeyColon", "HwKeyCommaLesser", "HwKeyDelete", "HwKeyDownArrow", "HwKeyEnd", "HwKeyPlusEquals", "HwKeyEscape", "HwKeyF1", "HwKeyF2", "HwKeyF3", "HwKeyF4", "HwKeyF5", "HwKeyF6", "HwKeyF7", "HwKeyF8", "HwKeyF9", "HwKeyF10", "HwKeyF11", "HwKeyF12", "HwKeyF13", "HwKeyF14", "HwKeyF15", "HwKeyTildeBacktick", "HwKeyHome", "HwKeyInsert", "HwKeyLeftBracket", "HwKeyLeftControl", "HwKeyLeftArrow", "HwKeyLeftAlt", "HwKeyLeftShift", "HwKeyMinusUnderscore", "HwKeyNumLock", "HwKeyNumPad0", "HwKeyNumPad1", "HwKeyNumPad2", "HwKeyNumPad3", "HwKeyNumPad4", "HwKeyNumPad5", "HwKeyNumPad6", "HwKeyNumPad7", "HwKeyNumPad8", "HwKeyNumPad9", "HwKeyNumPadEnter", "HwKeyNumPadMinus", "HwKeyNumPadPeriod", "HwKeyNumPadPlus", "HwKeyNumPadSlash", "HwKeyNumPadStar", "HwKeyPageDown", "HwKeyPageUp", "HwKeyPause", "HwKeyPeriodGreater", "HwKeyRightBracket", "HwKeyRightControl", "HwKeyEnter", "HwKeyRightArrow", "HwKeyRightAlt", "HwKeyRightShift", "HwKeyScrollLock", "HwKeySlashQuestion", "HwKeySpace", "HwKeyPrintScreen", "HwKeyTab", "HwKeyUpArrow", "HwKeyLeftCommand", "HwKeyRightCommand", "HwKeyApps", "ViKeyD0", "ViKeyD1", "ViKeyD2", "ViKeyD3", "ViKeyD4", "ViKeyD5", "ViKeyD6", "ViKeyD7", "ViKeyD8", "ViKeyD9", "ViKeyA", "ViKeyB", "ViKeyC", "ViKeyD", "ViKeyE", "ViKeyF", "ViKeyG", "ViKeyH", "ViKeyI", "ViKeyJ", "ViKeyK", "ViKeyL", "ViKeyM", "ViKeyN", "ViKeyO", "ViKeyP", "ViKeyQ", "ViKeyR", "ViKeyS", "ViKeyT", "ViKeyU", "ViKeyV", "ViKeyW", "ViKeyX", "ViKeyY", "ViKeyZ", "ViKeyQuote", "ViKeyBackspace", "ViKeyBackslashPipe", "ViKeyCapsLock", "ViKeyColon", "ViKeyCommaLesser", "ViKeyDelete", "ViKeyDownArrow", "ViKeyEnd", "ViKeyPlusEquals", "ViKeyEscape", "ViKeyF1", "ViKeyF2", "ViKeyF3", "ViKeyF4", "ViKeyF5", "ViKeyF6", "ViKeyF7", "ViKeyF8", "ViKeyF9", "ViKeyF10", "ViKeyF11", "ViKeyF12", "ViKeyF13", "ViKeyF14", "ViKeyF15", "ViKeyTildeBacktick", "ViKeyHome", "ViKeyInsert", "ViKeyLeftBracket", "ViKeyControl", "ViKeyLeftArrow", "ViKeyAlt", "ViKeyShift", "ViKeyMinusUnderscore", "ViKeyNumLock", "ViKeyNumPad0", "ViKeyNumPad1", "ViKeyNumPad2", "ViKeyNumPad3", "ViKeyNumPad4", "ViKeyNumPad5", "ViKeyNumPad6", "ViKeyNumPad7", "ViKeyNumPad8", "ViKeyNumPad9", "ViKeyNumPadMinus", "ViKeyNumPadPeriod", "ViKeyNumPadPlus", "ViKeyNumPadSlash", "ViKeyNumPadStar", "ViKeyPageDown", "ViKeyPageUp", "ViKeyPause", "ViKeyPeriodGreater", "ViKeyRightBracket", "ViKeyEnter", "ViKeyRightArrow", "ViKeyScrollLock", "ViKeySlashQuestion", "ViKeySpace", "ViKeyPrintScreen", "ViKeyTab", "ViKeyUpArrow", "ViKeyCommand", "ViKeyApps", "ViKeyPlatformCmdCtrl", "CapsLockToggle", "NumLockToggle", "ScrollLockToggle"]);
    internal static readonly BasicType InputInt2AxisID = BasicType.Enum(["CursorLocation"]);
    internal static readonly BasicType InputIntAxisID = BasicType.Enum(["CursorXLocation", "CursorYLocation"]);
    /// <summary>
    /// Eight entries ending with "All". "InactiveDisabled" is its own entry after "Inactive" and
    /// "Disabled".
    /// </summary>
    internal static readonly BasicType InputState = BasicType.Enum(["Normal", "Highlighted", "Pressed", "HotkeyPressed", "Disabled", "Inactive", "InactiveDisabled", "All"]);
    internal static readonly BasicType JointType = BasicType.Enum(["Unknown", "Revolute", "Prismatic", "Distance", "Pulley", "Gear", "Wheel", "Weld", "Friction", "Rope", "Motor", "Angle", "FixedMouse", "FixedRevolute", "FixedDistance", "FixedLine", "FixedPrismatic", "FixedAngle", "FixedFriction"]);
    /// <summary>
    /// Built like InputButtonID without the mouse entries: the HwKey names prefixed "Hw", the ViKey
    /// names prefixed "Vi", then the three lock toggles. This gives 107 + 103 + 3 = 213 entries.
    /// </summary>
    internal static readonly BasicType Key = BasicType.Enum(["HwD0", "HwD1", "HwD2", "HwD3", "HwD4", "HwD5", "HwD6", "HwD7", "HwD8", "HwD9", "HwA", "HwB", "HwC", "HwD", "HwE", "HwF", "HwG", "HwH", "HwI", "HwJ", "HwK", "HwL", "HwM", "HwN", "HwO", "HwP", "HwQ", "HwR", "HwS", "HwT", "HwU", "HwV", "HwW", "HwX", "HwY", "HwZ", "HwQuote", "HwBackspace", "HwBackslashPipe", "HwCapsLock", "HwColon", "HwCommaLesser", "HwDelete", "HwDownArrow", "HwEnd", "HwPlusEquals", "HwEscape", "HwF1", "HwF2", "HwF3", "HwF4", "HwF5", "HwF6", "HwF7", "HwF8", "HwF9", "HwF10", "HwF11", "HwF12", "HwF13", "HwF14", "HwF15", "HwTildeBacktick", "HwHome", "HwInsert", "HwLeftBracket", "HwLeftControl", "HwLeftArrow", "HwLeftAlt", "HwLeftShift", "HwMinusUnderscore", "HwNumLock", "HwNumPad0", "HwNumPad1", "HwNumPad2", "HwNumPad3", "HwNumPad4", "HwNumPad5", "HwNumPad6", "HwNumPad7", "HwNumPad8", "HwNumPad9", "HwNumPadEnter", "HwNumPadMinus", "HwNumPadPeriod", "HwNumPadPlus", "HwNumPadSlash", "HwNumPadStar", "HwPageDown", "HwPageUp", "HwPause", "HwPeriodGreater", "HwRightBracket", "HwRightControl", "HwEnter", "HwRightArrow", "HwRightAlt", "HwRightShift", "HwScrollLock", "HwSlashQuestion", "HwSpace", "HwPrintScreen", "HwTab", "HwUpArrow", "HwLeftCommand", "HwRightCommand", "HwApps", "ViD0", "ViD1", "ViD2", "ViD3", "ViD4", "ViD5", "ViD6", "ViD7", "ViD8", "ViD9", "ViA", "ViB", "ViC", "ViD", "ViE", "ViF", "ViG", "ViH", "ViI", "ViJ", "ViK", "ViL", "ViM", "ViN", "ViO", "ViP", "ViQ", "ViR", "ViS", "ViT", "ViU", "ViV", "ViW", "ViX", "ViY", "ViZ", "ViQuote", "ViBackspace", "ViBackslashPipe", "ViCapsLock", "ViColon", "ViCommaLesser", "ViDelete", "ViDownArrow", "ViEnd", "ViPlusEquals", "ViEscape", "ViF1", "ViF2", "ViF3", "ViF4", "ViF5", "ViF6", "ViF7", "ViF8", "ViF9", "ViF10", "ViF11", "ViF12", "ViF13", "ViF14", "ViF15", "ViTildeBacktick", "ViHome", "ViInsert", "ViLeftBracket", "ViControl", "ViLeftArrow", "ViAlt", "ViShift", "ViMinusUnderscore", "ViNumLock", "ViNumPad0", "ViNumPad1", "ViNumPad2", "ViNumPad3", "ViNumPad4", "ViNumPad5", "ViNumPad6", "ViNumPad7", "ViNumPad8", "ViNumPad9", "ViNumPadMinus", "ViNumPadPeriod", "ViNumPadPlus", "ViNumPadSlash", "ViNumPadStar", "ViPageDown", "ViPageUp", "ViPause", "ViPeriodGreater", "ViRightBracket", "ViEnter", "ViRightArrow", "ViScrollLock", "ViSlashQuestion", "ViSpace", "ViPrintScreen", "ViTab", "ViUpArrow", "ViCommand", "ViApps", "ViPlatformCmdCtrl", "CapsLockToggle", "NumLockToggle", "ScrollLockToggle"]);
    /// <summary>
    /// Thirty-two entries: 4 "Stretch" names, 8 "Tile" names, their 8 "Wrap" forms, 6 "Center"
    /// names and their 6 "Wrap" forms. The "Tile" suffixes are the LayoutDirection names, and the
    /// "Center" suffixes are the LayoutArrangement names, in the same order.
    /// </summary>
    internal static readonly BasicType LayoutAlgorithm = BasicType.Enum(["StretchTopToBottom", "StretchBottomToTop", "StretchLeftToRight", "StretchRightToLeft", "TileTopLeftHorizontal", "TileTopLeftVertical", "TileTopRightHorizontal", "TileTopRightVertical", "TileBottomLeftHorizontal", "TileBottomLeftVertical", "TileBottomRightHorizontal", "TileBottomRightVertical", "TileTopLeftHorizontalWrap", "TileTopLeftVerticalWrap", "TileTopRightHorizontalWrap", "TileTopRightVerticalWrap", "TileBottomLeftHorizontalWrap", "TileBottomLeftVerticalWrap", "TileBottomRightHorizontalWrap", "TileBottomRightVerticalWrap", "CenterMiddleByRow", "CenterMiddleByColumn", "CenterLeft", "CenterRight", "CenterTop", "CenterBottom", "CenterMiddleByRowWrap", "CenterMiddleByColumnWrap", "CenterLeftWrap", "CenterRightWrap", "CenterTopWrap", "CenterBottomWrap"]);
    /// <summary>
    /// The six suffixes used after "Center" in LayoutAlgorithm, in the same order.
    /// </summary>
    internal static readonly BasicType LayoutArrangement = BasicType.Enum(["MiddleByRow", "MiddleByColumn", "Left", "Right", "Top", "Bottom"]);
    /// <summary>
    /// The eight corner-and-axis suffixes used after "Tile" in LayoutAlgorithm, in the same order.
    /// </summary>
    internal static readonly BasicType LayoutDirection = BasicType.Enum(["TopLeftHorizontal", "TopLeftVertical", "TopRightHorizontal", "TopRightVertical", "BottomLeftHorizontal", "BottomLeftVertical", "BottomRightHorizontal", "BottomRightVertical"]);
    internal static readonly BasicType LimitState = BasicType.Enum(["Inactive", "AtLower", "AtUpper", "Equal"]);
    internal static readonly BasicType LinkType = BasicType.Enum(["Revolute", "Slider"]);
    /// <summary>
    /// Starts with "None" and ends with "All", with three "Script" entries after "Error".
    /// "ScriptOutputError" is separate from "Error".
    /// </summary>
    internal static readonly BasicType LogTypes = BasicType.Enum(["None", "Standard", "Error", "ScriptInput", "ScriptOutput", "ScriptOutputError", "All"]);
    internal static readonly BasicType ManifoldType = BasicType.Enum(["Circles", "FaceA", "FaceB"]);
    /// <summary>
    /// Thirty-four entries: "None", "Layer0" through "Layer31", then "All". Numbering here starts
    /// at zero, unlike Category, which starts at "Cat1".
    /// </summary>
    internal static readonly BasicType MaskFlags = BasicType.Enum(["None", "Layer0", "Layer1", "Layer2", "Layer3", "Layer4", "Layer5", "Layer6", "Layer7", "Layer8", "Layer9", "Layer10", "Layer11", "Layer12", "Layer13", "Layer14", "Layer15", "Layer16", "Layer17", "Layer18", "Layer19", "Layer20", "Layer21", "Layer22", "Layer23", "Layer24", "Layer25", "Layer26", "Layer27", "Layer28", "Layer29", "Layer30", "Layer31", "All"]);
    internal static readonly BasicType MaskType = BasicType.Enum(["Stencil", "Alpha"]);
    internal static readonly BasicType MaxSelectedMode = BasicType.Enum(["DontSelect", "DeselectPrevious"]);
    /// <summary>
    /// Four entries. "TypeMask" is first and is listed like any other flag name.
    /// </summary>
    internal static readonly BasicType MessageFlags = BasicType.Enum(["TypeMask", "IsConsecutiveID", "IsSamePrevReliableID", "IsPreviousMessagePrevReliable"]);
    /// <summary>
    /// Sixteen message kinds: four connection entries, three user-message entries, six
    /// split-message header and fragment entries, then "Ack", "Ping" and "PingReturn".
    /// </summary>
    internal static readonly BasicType MessageType = BasicType.Enum(["ConnectionRequest", "ConnectionAccept", "ConnectionDeny", "ConnectionClose", "ReliableUserMessage", "UnreliableUserMessage", "UnreliableUnorderedUserMessage", "ReliableSplitMessageHeader", "ReliableSplitMessageFragment", "UnreliableSplitMessageHeader", "UnreliableSplitMessageFragment", "UnreliableUnorderedSplitMessageHeader", "UnreliableUnorderedSplitMessageFragment", "Ack", "Ping", "PingReturn"]);
    internal static readonly BasicType MouseButton = BasicType.Enum(["Left", "Right", "Middle", "Button4", "Button5"]);
    internal static readonly BasicType NetworkMessengerState = BasicType.Enum(["NotInitialized", "Initializing", "Initialized", "ShuttingDown"]);
    /// <summary>
    /// Starts with "None", lists the four sides and "Center", then "Borders" and "All" as plain
    /// combined names.
    /// </summary>
    internal static readonly BasicType NineSliceFlags = BasicType.Enum(["None", "Left", "Top", "Right", "Bottom", "Center", "Borders", "All"]);
    internal static readonly BasicType NotRespondingCause = BasicType.Enum(["None", "WaitingForEarlierMessage", "WaitingForPingReturn", "WaitingForAck", "NoActivity"]);
    /// <summary>
    /// Six entries. "Null" is a string entry, not the C# null literal, and "Unset" comes first.
    /// </summary>
    internal static readonly BasicType OBNodeType = BasicType.Enum(["Unset", "Data", "ChildList", "ChildMap", "Link", "Null"]);
    internal static readonly BasicType OSCursor = BasicType.Enum(["AppStarting", "Arrow", "Cross", "Default", "Hand", "Help", "HorizontalSplit", "IBeam", "No", "NoMove2D", "NoMoveHorizontal", "NoMoveVertical", "PanEast", "PanNE", "PanNorth", "PanNW", "PanSE", "PanSouth", "PanSW", "PanWest", "SizeAll", "SizeNESW", "SizeNS", "SizeNWSE", "SizeWE", "UpArrow", "VerticalSplit", "Wait"]);
    /// <summary>
    /// Thirteen operators. Several appear next to a "Dt" form or an "Inv" form, such as "Add" and
    /// "AddDt", or "Divide" and "InvDivide".
    /// </summary>
    internal static readonly BasicType Operator = BasicType.Enum(["Add", "AddDt", "Subtract", "SubtractDt", "InvSubtract", "Multiply", "MultiplyPowDt", "Divide", "InvDivide", "Modulus", "InvModulus", "Min", "Max"]);
    internal static readonly BasicType Orientation = BasicType.Enum(["CW", "CCW", "Collinear"]);
    internal static readonly BasicType Outcode = BasicType.Enum(["Left", "Right", "Top", "Bottom", "Ray1", "Ray2"]);
    internal static readonly BasicType OversizeMode = BasicType.Enum(["None", "Wrap", "Shrink", "Ellipses"]);
    /// <summary>
    /// Ten states, ending with the same "AddToken" and "Error" pair that FState uses.
    /// </summary>
    internal static readonly BasicType PState = BasicType.Enum(["Start", "RemainderStart", "Identifier", "DotStart", "FilePath", "Slash", "Whitespace", "DotInternal", "AddToken", "Error"]);
    internal static readonly BasicType PaddleDirection = BasicType.Enum(["LeftToRight", "RightToLeft", "TopToBottom", "BottomToTop"]);
    internal static readonly BasicType PaddleSizeMode = BasicType.Enum(["FixedPixel", "DynamicValue"]);
    /// <summary>
    /// Sixteen entries: ten plain types from "Float" to "IntVector4", then six with a trailing "D"
    /// for the vector and int-vector forms.
    /// </summary>
    internal static readonly BasicType ParticleDataType = BasicType.Enum(["Float", "Angle", "Vector2", "Vector3", "Vector4", "Color", "Int", "IntVector2", "IntVector3", "IntVector4", "Vector2D", "Vector3D", "Vector4D", "IntVector2D", "IntVector3D", "IntVector4D"]);
    internal static readonly BasicType ParticleDeleteMode = BasicType.Enum(["Fast", "KeepOrder"]);
    internal static readonly BasicType PerformanceMode = BasicType.Enum(["Immutable", "Static", "Dynamic", "DynamicStreaming"]);
    internal static readonly BasicType PlatformExceptionType = BasicType.Enum(["None", "OutOfMemory", "GpuCrash"]);
    /// <summary>
    /// "Null" is the first entry and is an ordinary string, followed by "Add", "Persist" and
    /// "Remove".
    /// </summary>
    internal static readonly BasicType PointState = BasicType.Enum(["Null", "Add", "Persist", "Remove"]);
    internal static readonly BasicType PolyClipError = BasicType.Enum(["None", "DegeneratedOutput", "NonSimpleInput", "BrokenResult"]);
    internal static readonly BasicType PolyClipType = BasicType.Enum(["Intersect", "Union", "Difference"]);
    /// <summary>
    /// Seven entries starting with "NoError", not "None", so a lookup for "None" by spelling would
    /// not find it in this list.
    /// </summary>
    internal static readonly BasicType PolygonError = BasicType.Enum(["NoError", "InvalidAmountOfVertices", "NotSimple", "NotCounterClockWise", "NotConvex", "AreaTooSmall", "SideTooSmall"]);
    internal static readonly BasicType PopTaskMode = BasicType.Enum(["Immediate", "EndOfFrame", "AfterLimbo"]);
    internal static readonly BasicType Quadrant = BasicType.Enum(["TopLeft", "TopRight", "BottomRight", "BottomLeft"]);
    internal static readonly BasicType QuickGuiPhase = BasicType.Enum(["None", "Declaration", "Output"]);
    /// <summary>
    /// Ten entries starting with "None". The last three shown in WriteFlags ("DisablePolymorphism",
    /// "DontSetObjectSaver", "DontTrackMultipleReferences") also appear here, but the two lists are
    /// built separately.
    /// </summary>
    internal static readonly BasicType ReadFlags = BasicType.Enum(["None", "SkipCustomDeserializer", "SkipConstructorDeserializer", "SkipCustomContentDeserializer", "SkipSelfContentDeserializer", "SkipReflectionDeserializer", "ForceNoOption", "DisablePolymorphism", "DontSetObjectSaver", "DontTrackMultipleReferences"]);
    internal static readonly BasicType RenderPerformanceMode = BasicType.Enum(["Inherit", "Dynamic", "Static"]);
    internal static readonly BasicType RenderStateProperty = BasicType.Enum(["Shader", "Viewport", "Clipper", "RenderTarget", "TargetBlendMode", "DepthBufferMode", "StencilBufferMode", "ChannelWriteMask"]);
    internal static readonly BasicType ResizeMode = BasicType.Enum(["CanvasOnly", "Stretch"]);
    /// <summary>
    /// Six entries from "None" to "All". RpcMode below reuses several of these words with "Except"
    /// and "Other" forms.
    /// </summary>
    internal static readonly BasicType RpcAccessibility = BasicType.Enum(["None", "Server", "Clients", "Owner", "Slaves", "All"]);
    /// <summary>
    /// Sixteen modes. Most base names are followed by an "Except" form, such as "Clients" then
    /// "ClientsExcept", and the list ends with "Self" and "Single".
    /// </summary>
    internal static readonly BasicType RpcMode = BasicType.Enum(["All", "AllExcept", "Others", "OthersExcept", "Server", "Clients", "ClientsExcept", "OtherClients", "OtherClientsExcept", "Owner", "Slaves", "SlavesExcept", "OtherSlaves", "OtherSlavesExcept", "Self", "Single"]);
    internal static readonly BasicType ScriptLanguage = BasicType.Enum(["Python"]);
    internal static readonly BasicType ScrollBarShowMode = BasicType.Enum(["Always", "WhenNeeded", "Never"]);
    internal static readonly BasicType SelectionChangeOrder = BasicType.Enum(["DeselectThenSelect", "SelectThenDeselect"]);
    internal static readonly BasicType Semantic = BasicType.Enum(["Position", "TextureCoordinate", "Normal", "Tangent", "PositionTransformed", "Color", "Fog"]);
    internal static readonly BasicType SeparationFunctionType = BasicType.Enum(["Points", "FaceA", "FaceB"]);
    internal static readonly BasicType ShaderConstantType = BasicType.Enum(["Bool", "Int", "Float", "Vector2", "Vector3", "Vector4", "Color", "Matrix", "Texture"]);
    /// <summary>
    /// Six entries. "TypeCount" is the last entry and is listed like any shape name.
    /// </summary>
    internal static readonly BasicType ShapeType = BasicType.Enum(["Unknown", "Circle", "Edge", "Polygon", "Chain", "TypeCount"]);
    internal static readonly BasicType SoundStreamEncoding = BasicType.Enum(["Pcm", "Float"]);
    internal static readonly BasicType SpecialFolder = BasicType.Enum(["UserHome", "Desktop", "Documents", "Downloads", "Music", "Pictures", "ProgramFiles", "LocalAppData", "RoamingAppData", "SavedGames", "Temp"]);
    internal static readonly BasicType SpriteScaleMode = BasicType.Enum(["None", "StretchNoAspect", "FitMaintainAspect", "ShrinkFitMaintainAspect", "FillMaintainAspect"]);
    internal static readonly BasicType SpriteUVMode = BasicType.Enum(["Stretch", "Crop", "Repeat"]);
    internal static readonly BasicType StencilComparison = BasicType.Enum(["AlwaysPass", "AlwaysFail", "Greater", "GreaterEqual", "Equal", "LessEqual", "Less", "NotEqual"]);
    internal static readonly BasicType StencilModification = BasicType.Enum(["None", "Zero", "ReplaceWithReference", "Increment", "Decrement", "Invert"]);
    internal static readonly BasicType StreamingMode = BasicType.Enum(["Auto", "None", "Streaming"]);
    internal static readonly BasicType Style = BasicType.Enum(["Check", "Radio", "Expander"]);
    /// <summary>
    /// Five output states with "Unknown" first. Names are passed with their spelling as written.
    /// </summary>
    internal static readonly BasicType TOIOutputState = BasicType.Enum(["Unknown", "Failed", "Overlapped", "Touching", "Seperated"]);
    internal static readonly BasicType TextureFormat = BasicType.Enum(["B8G8R8A8", "BC1", "BC3"]);
    internal static readonly BasicType TextureSampleMode = BasicType.Enum(["Point", "Linear"]);
    internal static readonly BasicType TextureUVMode = BasicType.Enum(["Clamp", "Wrap"]);
    internal static readonly BasicType TimingModes = BasicType.Enum(["Switched", "Triggered", "Curve"]);
    /// <summary>
    /// Three single flags followed by "All" and "Default" as plain combined entries.
    /// </summary>
    internal static readonly BasicType TransformPersistFlags = BasicType.Enum(["Location", "Rotation", "Scale", "All", "Default"]);
    internal static readonly BasicType TransmitMode = BasicType.Enum(["Reliable", "Unreliable", "UnreliableUnordered"]);
    /// <summary>
    /// Six algorithm names. "SeidelTrapezoids" is listed separately from "Seidel".
    /// </summary>
    internal static readonly BasicType TriangulationAlgorithm = BasicType.Enum(["Earclip", "Bayazit", "Flipcode", "Seidel", "SeidelTrapezoids", "Delauny"]);
    internal static readonly BasicType TriangulationMode = BasicType.Enum(["Unconstrained", "Constrained", "Polygon"]);
    internal static readonly BasicType UnderlyingPrimitiveType = BasicType.Enum(["Points", "Lines", "Triangles"]);
    internal static readonly BasicType VAlignment = BasicType.Enum(["Top", "Center", "Bottom"]);
    /// <summary>
    /// Eight entries: "None", six directions from "SE" through S, SW, NW, N and NE, then "All". The
    /// set differs from HHexDirection, which uses E and W instead of S and N.
    /// </summary>
    internal static readonly BasicType VHexDirection = BasicType.Enum(["None", "SE", "S", "SW", "NW", "N", "NE", "All"]);
    internal static readonly BasicType VSyncMode = BasicType.Enum(["Off", "OnDoubleBuffered", "OnTripleBuffered"]);
    internal static readonly BasicType ValueInterpretationType = BasicType.Enum(["Absolute", "Fractional"]);
    internal static readonly BasicType VerticalFillMode = BasicType.Enum(["AlwaysFull", "TopToBottom", "BottomToTop", "CenterOut"]);
    internal static readonly BasicType VerticesDetectionType = BasicType.Enum(["Integrated", "Separated"]);
    /// <summary>
    /// One hundred and three names. Compared with HwKey, this list has single "Control", "Alt",
    /// "Shift" and "Command" entries instead of left and right forms, has no "NumPadEnter", and
    /// adds "PlatformCmdCtrl" at the end.
    /// </summary>
    internal static readonly BasicType ViKey = BasicType.Enum(["D0", "D1", "D2", "D3", "D4", "D5", "D6", "D7", "D8", "D9", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z", "Quote", "Backspace", "BackslashPipe", "CapsLock", "Colon", "CommaLesser", "Delete", "DownArrow", "End", "PlusEquals", "Escape", "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12", "F13", "F14", "F15", "TildeBacktick", "Home", "Insert", "LeftBracket", "Control", "LeftArrow", "Alt", "Shift", "MinusUnderscore", "NumLock", "NumPad0", "NumPad1", "NumPad2", "NumPad3", "NumPad4", "NumPad5", "NumPad6", "NumPad7", "NumPad8", "NumPad9", "NumPadMinus", "NumPadPeriod", "NumPadPlus", "NumPadSlash", "NumPadStar", "PageDown", "PageUp", "Pause", "PeriodGreater", "RightBracket", "Enter", "RightArrow", "ScrollLock", "SlashQuestion", "Space", "PrintScreen", "Tab", "UpArrow", "Command", "Apps", "PlatformCmdCtrl"]);
    internal static readonly BasicType WindowMode = BasicType.Enum(["FixedWindow", "ResizableWindow", "BorderlessFullScreen", "ExclusiveFullScreen"]);
    /// <summary>
    /// Seven entries sharing the leading "None" and the last three names with ReadFlags. The three
    /// "Skip" entries here name serializers, while ReadFlags names deserializers.
    /// </summary>
    internal static readonly BasicType WriteFlags = BasicType.Enum(["None", "SkipCustomSerializer", "SkipSelfSerializer", "SkipReflectionSerializer", "DisablePolymorphism", "DontSetObjectSaver", "DontTrackMultipleReferences"]);
}
