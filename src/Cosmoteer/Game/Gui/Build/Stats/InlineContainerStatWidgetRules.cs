/*
 * Describes a widget that holds a nested array of stat widgets plus an optional Padding float.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Build.Stats;

internal sealed class InlineContainerStatWidgetRules : IShipStatWidgetRules.Leaf
{
    /// <summary>
    /// Lazy breaks a static cycle: IShipStatWidgetRules lists this class's Instance, and this table
    /// needs IShipStatWidgetRules.Instance. Building the table eagerly could therefore capture
    /// null. Deferring it to the first RequiredNodes read lets containers nest.
    /// </summary>
    private static readonly Lazy<ReadOnlyDictionary<string, Validatable>> _required = new(() => new(new Dictionary<string, Validatable>
    {
        ["StatWidgets"] = BasicType.Array(IShipStatWidgetRules.Instance)
    }));

    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
    {
        ["Padding"] = BasicType.Float
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required.Value;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    public override string Name => "InlineContainer";

    public static readonly InlineContainerStatWidgetRules Instance = new();
}
