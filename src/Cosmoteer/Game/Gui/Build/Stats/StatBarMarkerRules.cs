/*
 * Defines the schema for a stat bar marker: a tooltip key string, a PartStat ID and a color are
 * required, and a ShowOnTooltipOnly flag is optional.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Build.Stats;

/// <summary>
/// Derives from GroupValidatable directly rather than IShipStatWidgetRules.Leaf, and is absent from
/// that class's type table, so it is not a widget variant selectable by type.
/// </summary>
internal sealed class StatBarMarkerRules : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        ["TooltipKey"] = BasicType.String,
        ["Stat"] = ID<PartStatRules>.Instance,
        ["StatColor"] = Color.Instance
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        ["ShowOnTooltipOnly"] = BasicType.Bool
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "StatBarMarker";

    public static readonly StatBarMarkerRules Instance = new();
}
