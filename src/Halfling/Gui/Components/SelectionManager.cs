/*
 * Holds the selection validators. SelectionManager lists bound and mode keys.
 * WidgetSelectionController and its sealed subclass build layered option tables, each copying the
 * layer below and adding its own keys. As a result, the triggered controller accepts the
 * WidgetComponent keys, then IsSelected and DeselectWhenDeactivated, then EnableSelect and
 * EnableDeselect.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class SelectionManager : GroupValidatable
{
    /// <summary>
    /// MinSelected and MaxSelected are each checked only as an int; this table enforces no relation
    /// between them.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>
    {
        { "MinSelected", BasicType.Int },
        { "MaxSelected", BasicType.Int },
        { "MaxSelectedMode", GameEnums.MaxSelectedMode },
        { "SelectionChangeOrder", GameEnums.SelectionChangeOrder },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly SelectionManager Instance = new();
    public override string Name => "SelectionManager";
}

/// <summary>
/// Not sealed, so WidgetTriggeredSelectionController can extend it. Its protected BaseOptional
/// hides the inherited one, which is why its own initializer names WidgetComponent.BaseOptional
/// explicitly instead of referring to the field being declared.
/// </summary>
internal class WidgetSelectionController : WidgetComponent
{
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new( new Dictionary<string, Validatable>( WidgetComponent.BaseOptional )
    {
        { "IsSelected", BasicType.Bool },
        { "DeselectWhenDeactivated", BasicType.Bool },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    public static readonly WidgetSelectionController Instance = new();
    public override string Name => "WidgetSelectionController";
}

internal sealed class WidgetTriggeredSelectionController : WidgetSelectionController
{
    /// <summary>
    /// BaseOptional here resolves to WidgetSelectionController's hiding field, so the selection
    /// keys are inherited along with the widget component keys.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "EnableSelect", BasicType.Bool },
        { "EnableDeselect", BasicType.Bool },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetTriggeredSelectionController Instance = new();
    public override string Name => "WidgetTriggeredSelectionController";
}
