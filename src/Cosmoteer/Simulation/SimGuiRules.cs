/*
 * Validates the SimGui block of the simulation rules, which sets how selection, focus, commands,
 * salvage and nugget collection look and sound, and which cursors they use. Every key is listed as
 * required and only RequiredNodes is overridden, so optional keys are whatever the group base
 * supplies. Entries reuse shared validator instances: CircleRenderer for circles, CappedLine for
 * crew and velocity lines, NineSlice for part and salvage highlights, and Halfling validators for
 * cursors and sounds. SimRules registers the one instance of this class under its SimGui key.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

namespace ObjectText.Analyzer.Cosmoteer.Simulation;

internal sealed class SimGuiRules : GroupValidatable
{
    /// <summary>
    /// Each validator instance here is shared, so changing CappedLine or NineSlice changes what
    /// every line or slice key here accepts, and what their other users accept too. Durations use
    /// Time, scales and opacities use plain floats, and ScheduledSalvageProgressFadeRange takes a
    /// range of floats. The inner dictionary is referenced nowhere else, so the wrapped table
    /// cannot change after type initialization. A new key must be added here, and a repeated key
    /// makes Add throw ArgumentException during initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "ShipTextColorFactor", Color.Instance },
            { "SelectionOutlineSprite", Sprite.Instance },
            { "SelectionFillSprite", Sprite.Instance },
            { "FocusOutlineSprite", Sprite.Instance },
            { "FocusFillSprite", Sprite.Instance },
            { "TentativeShipCircle", CircleRenderer.Instance },
            { "HiddenTentativeShipCircle", CircleRenderer.Instance },
            { "TentativeShipCrewCircle", CircleRenderer.Instance },
            { "TentativeScheduledNuggetCollectSprite", Sprite.Instance },
            { "TentativeNuggetCollectSprite", Sprite.Instance },
            { "TentativeNuggetCantCollectSprite", Sprite.Instance },
            { "NuggetCancelCollectSprite", Sprite.Instance },
            { "TentativeShipCrewLine", CappedLine.Instance },
            { "ShipVelocityLine", CappedLine.Instance },
            { "ShipVelocityLineScale", BasicType.Float },
            { "ShipAngularVelocityCircle", CircleRenderer.Instance },
            { "ShipAngularVelocityArrow", Sprite.Instance },
            { "ShipAngularVelocityScale", BasicType.Float },
            { "SelectedShipCircle", CircleRenderer.Instance },
            { "HiddenSelectedShipCircle", CircleRenderer.Instance },
            { "SelectedShipCircleTweenTime", Time.Instance },
            { "SelectedShipCircleTweenFromColor", Color.Instance },
            { "SelectedShipCrewCircle", CircleRenderer.Instance },
            { "SelectedShipCrewLine", CappedLine.Instance },
            { "SelectedScheduledNuggetCollectSprite", Sprite.Instance },
            { "ScheduledNuggetCollectTweenDuration", Time.Instance },
            { "ScheduledNuggetCollectTweenFromScale", BasicType.Float },
            { "ShipCrewWarningCircle", CircleRenderer.Instance },
            { "ShipCrewWarningLine", CappedLine.Instance },
            { "FocusShipCircle", CircleRenderer.Instance },
            { "TentativeAttackCommandCircle", CircleRenderer.Instance },
            { "TentativeFollowCommandCircle", CircleRenderer.Instance },
            { "TentativeFtlCommandCircle", CircleRenderer.Instance },
            { "TentativeSalvageCommandCircle", CircleRenderer.Instance },
            { "CancelSalvageCommandCircle", CircleRenderer.Instance },
            { "FocusModeCursor", Halfling.Windows.Cursor.Instance },
            { "PartModeCursor", Halfling.Windows.Cursor.Instance },
            { "NuggetCollectCursor", Halfling.Windows.Cursor.Instance },
            { "NuggetCantCollectCursor", Halfling.Windows.Cursor.Instance },
            { "CancelSalvageCollectCursor", Halfling.Windows.Cursor.Instance },
            { "SalvageCollectionSelectionOutlineSprite", Sprite.Instance },
            { "SalvageCollectionSelectionFillSprite", Sprite.Instance },
            { "CancelSalvageCollectionSelectionOutlineSprite", Sprite.Instance },
            { "CancelSalvageCollectionSelectionFillSprite", Sprite.Instance },
            { "NuggetLocationOverlaySprite", Sprite.Instance },
            { "BlueprintTransitionDuration", Time.Instance },
            { "BackgroundTransitionDuration", Time.Instance },
            { "BackgroundDimOpacity", BasicType.Float },
            { "GridTransitionDuration", Time.Instance },
            { "ShipGridLiveModeColor", Color.Instance },
            { "ShipGridBlueprintModeColor", Color.Instance },
            { "ShipDarkenColor", Color.Instance },
            { "SelectedPartNineSlice", NineSlice.Instance },
            { "TentativePartNineSlice", NineSlice.Instance },
            { "FocusPartNineSlice", NineSlice.Instance },
            { "HealthBarBlockSprite", Sprite.Instance },
            { "HealthBarHPPerBlock", BasicType.Float },
            { "ScheduledSalvageNineSlice", NineSlice.Instance },
            { "TentativeScheduledSalvageNineSlice", NineSlice.Instance },
            { "TentativeSalvageNineSlice", NineSlice.Instance },
            { "CancelSalvageNineSlice", NineSlice.Instance },
            { "ScheduledSalvageNineSliceShrinkDuration", Time.Instance },
            { "ScheduledSalvageNineSliceShrinkFromInflate", BasicType.Float },
            { "ScheduledSalvageReticleSprite", Sprite.Instance },
            { "TentativeScheduledSalvageReticleSprite", Sprite.Instance },
            { "ScheduledSalvageProgressFadeRange", Range.Instance(BasicType.Float) },
            { "SalvageCursor", Halfling.Windows.Cursor.Instance },
            { "ShipSelectSound", Halfling.Audio.ISoundEffect.Instance },
            { "ShipFocusSound", Halfling.Audio.ISoundEffect.Instance },
            { "PartSelectSound", Halfling.Audio.ISoundEffect.Instance },
            { "PartDeselectSound", Halfling.Audio.ISoundEffect.Instance },
            { "FtlReadySound", Halfling.Audio.ISoundEffect.Instance },
            { "NuggetCollectSound", Halfling.Audio.ISoundEffect.Instance },
            { "NuggetCollectCancelSound", Halfling.Audio.ISoundEffect.Instance },
            { "SalvageCancelSound", Halfling.Audio.ISoundEffect.Instance },
            { "SalvageMineSound", Halfling.Audio.ISoundEffect.Instance },
            { "GatherFloatingResourcesSound", Halfling.Audio.ISoundEffect.Instance }
        }
    );
    /// <summary>
    /// Created after the table because static field initializers run in source order; SimRules uses
    /// it as the validator for its SimGui key.
    /// </summary>
    public static readonly SimGuiRules Instance = new();
    /// <summary>
    /// Exposes the whole table to the group base as the required set; no OptionalNodes override is
    /// given here.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes
    {
        // Returns the static table itself rather than a copy, so every call gets the same object.
        get { return _required; }
    }

    /// <summary>
    /// Same text as the key in SimRules that maps to this validator.
    /// </summary>
    public override string Name
    {
        get { return "SimGui"; }
    }
}
