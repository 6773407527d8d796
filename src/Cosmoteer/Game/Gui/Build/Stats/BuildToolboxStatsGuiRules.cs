/*
 * Defines the schema for the stats toolbox nested under BuildGui's StatsGui node.
 * StatToggleButtonRules validates a dictionary of toggle buttons keyed by StatToggleButton IDs.
 * Several single fields then name particular buttons by that same ID kind. The remaining fields
 * are labels, sprites, colors, a width, and an array of toggled stat widgets.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Halfling.Gui;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Build.Stats;

internal sealed class BuildToolboxStatsGuiRules : GroupValidatable
{
    /// <summary>
    /// Every entry ending in ToggleButtonID uses ID&lt;StatToggleButtonRules&gt;, the key validator
    /// of StatToggleButtons, so all of them name entries of that kind. StatBarColorLerp is a Range
    /// of colors rather than one Color.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        ["StatToggleButtons"] = BasicType.Dictionary(ID<StatToggleButtonRules>.Instance, StatToggleButtonRules.Instance, "Key", "Value"),
        ["DefaultStatToggleButton"] = ImageListItem.Instance,
        ["DirectionChooserToggleButtonID"] = ID<StatToggleButtonRules>.Instance,
        ["ValueStatToggleButtonID"] = ID<StatToggleButtonRules>.Instance,
        ["MassStatToggleButtonID"] = ID<StatToggleButtonRules>.Instance,
        ["CenterOfMassToggleButtonID"] = ID<StatToggleButtonRules>.Instance,
        ["CoordinatesStatToggleButtonID"] = ID<StatToggleButtonRules>.Instance,
        ["FtlStatToggleButtonID"] = ID<StatToggleButtonRules>.Instance,
        ["CommandPointsStatToggleButtonID"] = ID<StatToggleButtonRules>.Instance,
        ["MaxToggleContainerWidth"] = BasicType.Float,
        ["DefaultStatLabel"] = Label.Instance,
        ["StatBarSegmentSprite"] = Sprite.Instance,
        ["StatBarColorLerp"] = Range.Instance(Color.Instance),
        ["FtlStatSprite"] = Sprite.Instance,
        ["CommandPointsSprite"] = Sprite.Instance,
        ["CommandPointsSufficientColor"] = Color.Instance,
        ["CommandPointsInsufficientColor"] = Color.Instance,
        ["StatWidgets"] = BasicType.Array(ToggledShipStatWidgetRules.Instance)
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    public override string Name => "BuildToolboxStatsGui";

    public static readonly BuildToolboxStatsGuiRules Instance = new();
}
