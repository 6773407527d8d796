/*
 * Defines the IconText variant of a ship stat widget, which IShipStatWidgetRules selects by type
 * name. Its fields fall into three tables: NameKey, Icon and Stat are required, while the sizes
 * and StatMode are optional. The format string, custom text keys and custom label go in the
 * optional-nullable table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Halfling.Gui;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Build.Stats;

internal sealed class IconTextStatWidgetRules : IShipStatWidgetRules.Leaf
{
    /// <summary>
    /// Stat is validated as a PartStat ID, the same kind StatBarMarkerRules uses for its Stat.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        ["NameKey"] = KeyString.Instance,
        ["Icon"] = Sprite.Instance,
        ["Stat"] = ID<PartStatRules>.Instance
    });

    /// <summary>
    /// StatMode must match the StatCollectionMode enum from GameEnums.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        ["MinWidth"] = BasicType.Float,
        ["MinHeight"] = BasicType.Float,
        ["StatMode"] = GameEnums.StatCollectionMode
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
    {
        ["NumberFormat"] = BasicType.String,
        ["CustomValueTextKey"] = BasicType.String,
        ["CustomTooltipTextKey"] = BasicType.String,
        ["CustomValueLabel"] = Label.Instance
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    public override string Name => "IconText";

    public static readonly IconTextStatWidgetRules Instance = new();
}
