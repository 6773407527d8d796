/*
 * Scroll bar controller options add a show setting for each axis to the widget component base
 * keys.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetScrollBarController : WidgetComponent
{
    /// <summary>
    /// ShowHorizontal and ShowVertical share the ScrollBarShowMode enum validator, so both accept
    /// the same set of values.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "ShowHorizontal", GameEnums.ScrollBarShowMode },
        { "ShowVertical", GameEnums.ScrollBarShowMode },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetScrollBarController Instance = new();
    public override string Name => "WidgetScrollBarController";
}
