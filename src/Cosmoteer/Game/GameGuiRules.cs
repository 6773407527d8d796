/*
 * Declares the schema for the "GameGui" node as two fixed tables. Each table pairs a child key
 * with the Validatable that checks its value: a long required table and a one-entry optional
 * table, both handed to the GroupValidatable base through the RequiredNodes and OptionalNodes
 * overrides. Many values are not leaf checks such as Sprite or BasicType.Float but other rule
 * singletons (minimap, object indicators, part stats, targeters, toggles, colors). The table
 * therefore links the GUI sub-schemas into one tree, which GameRules reaches under its "GameGui"
 * key. All state is static and fixed once the type is initialized.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game.Gui;
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Build;
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Crew;
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Developer;
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Paint;
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Halfling.Windows;

namespace ObjectText.Analyzer.Cosmoteer.Game;

/// <summary>
/// Holds no instance state, because every instance returns the same static tables, so the single
/// Instance below serves every use.
/// </summary>
internal sealed class GameGuiRules : GroupValidatable
{
    /// <summary>
    /// Same text as the key under which GameRules nests this schema.
    /// </summary>
    public override string Name => "GameGui";

    /// <summary>
    /// Returns the shared static table on every call. Callers get it as a ReadOnlyDictionary, so
    /// they can read keys and validators but can't add or remove entries through it.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Only "DirectControlHardTargetSound" sits here, while its neighbours in the required table
    /// are listed as required: the soft and hard target circles, the aim cursors and
    /// DirectControlMaxTargetDistance.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Each pair goes through Dictionary.Add in the collection initializer. A repeated key
    /// therefore throws ArgumentException while the static fields are set up, and the type then
    /// fails with TypeInitializationException on first use. Keys compare with the default ordinal,
    /// case-sensitive string comparer. Composite checks nest: "Brushes" is an array of arrays of
    /// brushes, e.g. [[a, b], [c]] gives two groups. "PartFeatures" maps part-feature IDs to
    /// strings, and "PartHighlights" maps highlight IDs to highlight schemas. The two speedometer
    /// ranges are built over a float and over an Angle.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "MoneyTickUpSound", ISoundEffect.Instance },
        { "MoneyTickDownSound", ISoundEffect.Instance },
        { "FameTickUpSound", ISoundEffect.Instance },
        { "FameTickDownSound", ISoundEffect.Instance },
        { "Colors", UIColorRules.Instance },
        { "ObjectIndicators", ObjectIndicatorRules.Instance },
        { "Build", BuildGuiRules.Instance },
        { "Paint", PaintGuiRules.Instance },
        { "Brushes", BasicType.Array(BasicType.Array(BrushRules.Instance)) },
        { "Crew", CrewGuiRules.Instance },
        { "Resources", ResourceGuiRules.Instance },
        { "Minimap", MinimapRules.Instance },
        { "PartNetworks", PartNetworkGuiRules.Instance },
        { "PartStats", BasicType.Array(PartStatRules.Instance) },
        { "PartFeatures", BasicType.Dictionary(ID<PartFeature>.Instance, BasicType.String, "Key", "Value") },
        { "DeveloperToolbar", DeveloperToolbarRules.Instance },
        { "CloseHudButtonIcon", Sprite.Instance },
        { "RoofToggleOnIcon", Sprite.Instance },
        { "RoofToggleOffIcon", Sprite.Instance },
        { "FormationIcon", Sprite.Instance },
        { "CancelFormationIcon", Sprite.Instance },
        { "DirectControlOnIcon", Sprite.Instance },
        { "DirectControlOffIcon", Sprite.Instance },
        { "MoveIcon", Sprite.Instance },
        { "RotateIcon", Sprite.Instance },
        { "StrafeIcon", Sprite.Instance },
        { "AttackIcon", Sprite.Instance },
        { "SalvageIcon", Sprite.Instance },
        { "FtlJumpIcon", Sprite.Instance },
        { "HaltIcon", Sprite.Instance },
        { "SummonCrewIcon", Sprite.Instance },
        { "SpeedometerBacking", Sprite.Instance },
        { "SpeedometerNeedle", Sprite.Instance },
        { "SpeedometerNeedleSpeedRange", Range.Instance(BasicType.Float) },
        { "SpeedometerNeedleAngleRange", Range.Instance(Angle.Instance) },
        { "CrewEvaIcon", Sprite.Instance },
        { "UnderConstructionIcon", Sprite.Instance },
        { "ConstructionBlockedIcon", Sprite.Instance },
        { "NoControlIcon", Sprite.Instance },
        { "NewShipIcon", Sprite.Instance },
        { "MoveCursor", Cursor.Instance },
        { "StrafeCursor", Cursor.Instance },
        { "RotateCursor", Cursor.Instance },
        { "AttackCursor", Cursor.Instance },
        { "TargetCursor", Cursor.Instance },
        { "DirectControlAimCursor", Cursor.Instance },
        { "DirectControlAimDisabledCursor", Cursor.Instance },
        { "DirectControlMaxTargetDistance", BasicType.Float },
        { "DirectControlSoftTargetCircle", CircleRenderer.Instance },
        { "DirectControlHardTargetCircle", CircleRenderer.Instance },
        { "CancelPartSelectionIcon", Sprite.Instance },
        { "TargetIcon", Sprite.Instance },
        { "CancelTargetIcon", Sprite.Instance },
        { "AutoThrustOffIcon", Sprite.Instance },
        { "AutoThrustOnIcon", Sprite.Instance },
        { "MenuIcon", Sprite.Instance },
        { "GalaxyMapIcon", Sprite.Instance },
        { "PauseSprite", Sprite.Instance },
        { "UnpauseSprite", Sprite.Instance },
        { "IncreaseSpeedSprite", Sprite.Instance },
        { "DecreaseSpeedSprite", Sprite.Instance },
        { "PartTriggers", BasicType.Array(PartTriggerGuiRules.Instance) },
        { "PartTargeters", BasicType.Array(PartTargeterGuiRules.Instance) },
        { "PartToggles", BasicType.Array(PartToggleGuiRules.Instance) },
        { "PartColors", BasicType.Array(PartColorGuiRules.Instance) },
        { "PartHighlights", BasicType.Dictionary(ID<PartHighlightGuiRules>.Instance, PartHighlightGuiRules.Instance, "Key", "Value") },
        { "ErrorSound", ISoundEffect.Instance },
        { "ErrorFlashCount", BasicType.Int },
        { "ErrorFlashInterval", BasicType.Float },
        { "ErrorFlashSprite", Sprite.Instance },
        { "PlotCourseLocalSound", ISoundEffect.Instance },
        { "PlotCourseGalaxySound", ISoundEffect.Instance },
        { "SummonCrewSound", ISoundEffect.Instance },
        { "ShipLogoColorFactor", Color.Instance },
        { "ShipLogoRedprintsColor", Color.Instance },
        { "ShipLogoUnselectedColorFactor", Color.Instance },
        { "FtlPointColor", Color.Instance },
        { "FtlJumpCursor", Cursor.Instance },
        { "FtlJumpLine", CappedLine.Instance },
        { "FtlJumpLinePulseSpeed", BasicType.Float },
        { "MPPlayerColors", BasicType.Array(Color.Instance) },
        { "ShipHiddenSound", ISoundEffect.Instance },
        { "ShipRevealedSound", ISoundEffect.Instance },
        { "LaunchGameSound", ISoundEffect.Instance },
        { "TimePauseSound", ISoundEffect.Instance },
        { "TimeContinueSound", ISoundEffect.Instance },
        { "OpenBuildRepairMenuSound", ISoundEffect.Instance },
        { "OpenPaintMenuSound", ISoundEffect.Instance },
        { "OpenCrewMenuSound", ISoundEffect.Instance },
        { "OpenResourcesMenuSound", ISoundEffect.Instance },
        { "OpenCommsMenuSound", ISoundEffect.Instance },
        { "CloseCommsMenuSound", ISoundEffect.Instance },
        { "CloseNonCommsMenuSound", ISoundEffect.Instance },
        { "CopySound", ISoundEffect.Instance },
        { "CutSound", ISoundEffect.Instance },
        { "PasteSound", ISoundEffect.Instance },
        { "StartSalvageSelectSound", ISoundEffect.Instance },
        { "StopSalvageSelectSound", ISoundEffect.Instance },
        { "DeletePartInBinSound", ISoundEffect.Instance },
        { "ShowShipInteriorSound", ISoundEffect.Instance },
        { "HideShipInteriorSound", ISoundEffect.Instance },
        { "StartTradeSound", ISoundEffect.Instance },
        { "ShowGalaxyMapSound", ISoundEffect.Instance },
        { "HideGalaxyMapSound", ISoundEffect.Instance },
        { "AllCrewInsideSound", ISoundEffect.Instance },
        { "FirstCrewLeftSound", ISoundEffect.Instance },
        { "CrewDistanceWarningSound", ISoundEffect.Instance },
        { "BlueprintUnlockedSound", ISoundEffect.Instance },
        { "GenericPutdownSound", ISoundEffect.Instance },
        { "AmbientTradeLoopSound", ISoundEffect.Instance },
        { "SeenShipPingDuration", BasicType.Float }
    });

    /// <summary>
    /// Built with Dictionary.Add like the required table, so the same duplicate-key rule applies.
    /// Its one entry is checked as a sound effect, like the other sounds in the required table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        { "DirectControlHardTargetSound", ISoundEffect.Instance }
    });

    /// <summary>
    /// Declared after both tables, and static initializers run in textual order, so _required and
    /// _optional are already filled when this constructor runs.
    /// </summary>
    public static readonly GameGuiRules Instance = new();
}
