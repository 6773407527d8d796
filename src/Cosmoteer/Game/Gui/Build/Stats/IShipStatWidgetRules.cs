/*
 * Picks the rule set for a ship stat widget from a table of variants keyed by type name, and
 * supplies the shared base class for those variants.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Build.Stats;

internal sealed class IShipStatWidgetRules : TypeValidatable
{
    /// <summary>
    /// Case-insensitive, so "statbar" selects StatBarRules just as "StatBar" does.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
    {
        ["StatBar"] = StatBarRules.Instance,
        ["IconText"] = IconTextStatWidgetRules.Instance,
        ["InlineContainer"] = InlineContainerStatWidgetRules.Instance
    });

    protected override ReadOnlyDictionary<string, Validatable> Types => _types;
    public override string Name => "IShipStatWidget";

    public IShipStatWidgetRules() : base("Type")
    {
    }

    public static readonly IShipStatWidgetRules Instance = new();

    /// <summary>
    /// Base for the widget variants; the protected constructor means only subclasses create it.
    /// </summary>
    internal abstract class Leaf : NullableGroupValidatable
    {
        protected Leaf()
        {
        }
    }
}
