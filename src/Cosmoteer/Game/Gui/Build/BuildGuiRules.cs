/*
 * Defines the validation schema for the BuildGui node. One static table maps each required child
 * name to the validator for its value. The values cover sprites, shaders, cursors, nine-slices,
 * colors, numbers and sound effects, plus whole nested rule sets for editor groups, the stats
 * toolbox and the mirror line. The class hands that table to its GroupValidatable base through
 * RequiredNodes. Other rules reach it through the single shared Instance rather than constructing
 * their own.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Build.Stats;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Halfling.Windows;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Build;

/// <summary>
/// Sealed, and it overrides only RequiredNodes with no optional tables, so every key in _required
/// is declared as required. EditorGroupRules and the stat widget rules, by contrast, also list
/// optional entries.
/// </summary>
internal sealed class BuildGuiRules : GroupValidatable
{
    /// <summary>
    /// The ReadOnlyDictionary wraps a Dictionary that nothing else references, so the table is
    /// fixed once the type is initialized. The default string comparer makes keys case-sensitive.
    /// Because the initializer uses index assignment, a repeated key would silently replace the
    /// earlier validator instead of throwing. Values nest: EditorGroups is a dictionary keyed by
    /// EditorGroup IDs with EditorGroupRules values, and StatsGui and MirrorLine defer to their own
    /// rule singletons. FtlOverlayHueRange takes a Range of floats instead of a single Float.
    /// Counts and areas use BasicType.Int, while intervals use Time.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        ["EditShipToolIcon"] = Sprite.Instance,
        ["EditorGroups"] = BasicType.Dictionary(ID<EditorGroupRules>.Instance, EditorGroupRules.Instance, "Key", "Value"),
        ["ColorReplaceShader"] = Shader.Instance,
        ["StackedPartGroupGlowShader"] = Shader.Instance,
        ["StackedPartGroupGlowColor"] = Color.Instance,
        ["StackedPartGroupGlowIterations"] = BasicType.Float,
        ["StackedPartGroupGlowDisplacement"] = BasicType.Float,
        ["StackedPartGroupIconScale"] = BasicType.Float,
        ["StatsGui"] = BuildToolboxStatsGuiRules.Instance,
        ["MirrorLine"] = MirrorLineRules.Instance,
        ["ErrorFlashCount"] = BasicType.Int,
        ["ErrorFlashInterval"] = Time.Instance,
        ["BlueprintUnderlayColor"] = Color.Instance,
        ["AutoDoorValidColor"] = Color.Instance,
        ["AutoDoorInvalidColor"] = Color.Instance,
        ["AutoDoorInvalidCursorColor"] = Color.Instance,
        ["LegalDoorLocationColor1"] = Color.Instance,
        ["LegalDoorLocationColor2"] = Color.Instance,
        ["LegalDoorLocationInterval"] = Time.Instance,
        ["BlueprintsOffSprite"] = Sprite.Instance,
        ["BlueprintsOnSprite"] = Sprite.Instance,
        ["RemovePartSprite"] = Sprite.Instance,
        ["GrabPartSprite"] = Sprite.Instance,
        ["SelectPartsSprite"] = Sprite.Instance,
        ["RepairToolSprite"] = Sprite.Instance,
        ["ConstructionInProgressSprite"] = Sprite.Instance,
        ["MirrorOffSprite"] = Sprite.Instance,
        ["MirrorOnSprite"] = Sprite.Instance,
        ["RemovePartNineSlice"] = NineSlice.Instance,
        ["RemovePartXLine"] = CappedLine.Instance,
        ["RemovePartXLineRectDeflate"] = BasicType.Float,
        ["UnRemovePartNineSlice"] = NineSlice.Instance,
        ["GrabPartNineSlice"] = NineSlice.Instance,
        ["GrabPartCursor"] = Cursor.Instance,
        ["RemovePartCursor"] = Cursor.Instance,
        ["SelectPartsCursor"] = Cursor.Instance,
        ["RepairCursor"] = Cursor.Instance,
        ["SelectedPartNineSlice"] = NineSlice.Instance,
        ["SelectedMirroredPartNineSlice"] = NineSlice.Instance,
        ["TentativeSelectedPartNineSlice"] = NineSlice.Instance,
        ["TentativeSelectedMirroredPartNineSlice"] = NineSlice.Instance,
        ["RepairPartNineSlice"] = NineSlice.Instance,
        ["PartSelectionOutlineSprite"] = Sprite.Instance,
        ["PartSelectionFillSprite"] = Sprite.Instance,
        ["ProhibitedZoneSprite"] = Sprite.Instance,
        ["DeletedTileSprite"] = Sprite.Instance,
        ["DeletedHorizontalDoorSpriteSize"] = Vector2.Instance,
        ["DeletedVerticalDoorSpriteSize"] = Vector2.Instance,
        ["ConstructionBlockedSprite"] = Sprite.Instance,
        ["RotateLeftSprite"] = Sprite.Instance,
        ["RotateRightSprite"] = Sprite.Instance,
        ["FlipHorizontalSprite"] = Sprite.Instance,
        ["FlipVerticalSprite"] = Sprite.Instance,
        ["TrashcanSprite"] = Sprite.Instance,
        ["CopyPartsSprite"] = Sprite.Instance,
        ["CutPartsSprite"] = Sprite.Instance,
        ["PastePartsSprite"] = Sprite.Instance,
        ["DeletePartsSprite"] = Sprite.Instance,
        ["CancelPastePartsSprite"] = Sprite.Instance,
        ["BuildSound"] = ISoundEffect.Instance,
        ["BlueprintModeOnSound"] = ISoundEffect.Instance,
        ["MakeItSoSound"] = ISoundEffect.Instance,
        ["BlueprintAddSound"] = ISoundEffect.Instance,
        ["BlueprintDeleteSound"] = ISoundEffect.Instance,
        ["BlueprintMakeItSoSound"] = ISoundEffect.Instance,
        ["BlueprintDiscedModificationsPopupSound"] = ISoundEffect.Instance,
        ["BlueprintDiscedModificationsConfirmedSound"] = ISoundEffect.Instance,
        ["RepairSound"] = ISoundEffect.Instance,
        ["RepairAllSound"] = ISoundEffect.Instance,
        ["CancelConstructionSound"] = ISoundEffect.Instance,
        ["CancelAllSound"] = ISoundEffect.Instance,
        ["ItemFlipFirstSound"] = ISoundEffect.Instance,
        ["ItemFlipSecondSound"] = ISoundEffect.Instance,
        ["RotateLeftSound"] = ISoundEffect.Instance,
        ["RotateRightSound"] = ISoundEffect.Instance,
        ["MediumModuleMaxArea"] = BasicType.Int,
        ["SmallModuleMaxArea"] = BasicType.Int,
        ["SmallModulePutdownSound"] = ISoundEffect.Instance,
        ["MediumModulePutdownSound"] = ISoundEffect.Instance,
        ["LargeModulePutdownSound"] = ISoundEffect.Instance,
        ["StructurePutdownSound"] = ISoundEffect.Instance,
        ["FloorModulePutdownSound"] = ISoundEffect.Instance,
        ["DoorModulePutdownSound"] = ISoundEffect.Instance,
        ["SmallModuleBlueprintPutdownSound"] = ISoundEffect.Instance,
        ["MediumModuleBlueprintPutdownSound"] = ISoundEffect.Instance,
        ["LargeModuleBlueprintPutdownSound"] = ISoundEffect.Instance,
        ["StructureBlueprintPutdownSound"] = ISoundEffect.Instance,
        ["FloorModuleBlueprintPutdownSound"] = ISoundEffect.Instance,
        ["DoorModuleBlueprintPutdownSound"] = ISoundEffect.Instance,
        ["FtlOverlayAlpha"] = BasicType.Float,
        ["FtlOverlayHueRange"] = Range.Instance(BasicType.Float),
        ["CrewPathLine"] = CappedLine.Instance,
        ["CrewPathWarningLine"] = CappedLine.Instance,
        ["CrewPathStrongWarningLine"] = CappedLine.Instance,
        ["CrewPathLineWarningDist"] = BasicType.Int,
        ["CrewPathLineStrongWarningDist"] = BasicType.Int,
        ["CrewPathLineUSpeed"] = BasicType.Float,
        ["CrewPathOverlapSeparation"] = Vector2.Instance,
        ["FavoriteGroups"] = BasicType.Int,
        ["FavoriteSprite"] = Sprite.Instance,
        ["CenterOfMassSprite"] = Sprite.Instance
    });

    /// <summary>
    /// Returns the same static table on every read; nothing in this class adds to or removes from
    /// it after initialization.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    public override string Name => "BuildGui";

    /// <summary>
    /// Static initializers run in textual order, so _required is already built when this singleton
    /// is constructed. Moving Instance above _required would leave the table null during
    /// construction. Other rules reference rule sets through Instance fields like this one, as
    /// _required does with BuildToolboxStatsGuiRules.Instance.
    /// </summary>
    public static readonly BuildGuiRules Instance = new();
}
