/*
 * Declares the "PartTargeterGui" schema used for each element of the PartTargeters array in
 * GameGuiRules. Only TargeterID is required, and sort order and ship-command visibility are plain
 * optional settings. Everything else sits in the nullable optional table handed to the
 * NullableGroupValidatable base: buttons, cursors, target visuals, hotkeys, targeting filters and
 * angle snapping.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Halfling.Windows;

namespace ObjectText.Analyzer.Cosmoteer.Game;

internal sealed class PartTargeterGuiRules : NullableGroupValidatable
{
    public static readonly PartTargeterGuiRules Instance = new();

    public override string Name => "PartTargeterGui";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "TargeterID", ID<PartTargeterGuiRules>.Instance },
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        { "SortOrder", BasicType.Int },
        { "ShowWithShipCommands", BasicType.Bool },
    });

    /// <summary>
    /// Each default hotkey is an array of ViKey values rather than a single key. TargetTypes is one
    /// PartTargeterTypes enum value, while TargetPartCategories is an array of part-category IDs.
    /// The cancel button has its own text, tooltip and sprite keys, separate from the main button.
    /// SnapToAngles is an array of Direction values, and SnapToAngleDistance is a float.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
    {
        { "ButtonTextKey", KeyString.Instance },
        { "ButtonToolTipKey", KeyString.Instance },
        { "ButtonSprite", Sprite.Instance },
        { "HasCancelButton", BasicType.Bool },
        { "CancelButtonTextKey", KeyString.Instance },
        { "CancelButtonToolTipKey", KeyString.Instance },
        { "CancelButtonSprite", Sprite.Instance },
        { "Cursor", Cursor.Instance },
        { "TargetObjectCursor", Cursor.Instance },
        { "OverrideTentativeTargetNineSlice", NineSlice.Instance },
        { "OverrideTentativeTargetCircle", CircleRenderer.Instance },
        { "TentativeTargetLine", CappedLine.Instance },
        { "DefaultHotkey", BasicType.Array(GameEnums.ViKey) },
        { "DefaultCancelHotkey", BasicType.Array(GameEnums.ViKey) },
        { "TargetTypes", GameEnums.PartTargeterTypes },
        { "TargetPartCategories", BasicType.Array(ID<PartCategory>.Instance) },
        { "AllowAppend", BasicType.Bool },
        { "AllowSameShipTarget", BasicType.Bool },
        { "SnapToAngles", BasicType.Array(Direction.Instance) },
        { "SnapToAngleDistance", BasicType.Float },
    });
}
