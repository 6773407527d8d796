/*
 * Text edit controller options are the widget component base plus a CharFilter entry validated by
 * CharFilter.Instance.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetTextEditController : WidgetComponent
{
    /// <summary>
    /// Only this key is added; every other accepted key comes from the copied BaseOptional table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "CharFilter", CharFilter.Instance },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetTextEditController Instance = new();
    public override string Name => "WidgetTextEditController";
}
