/*
 * Widget raise controller options are the widget component base plus a MouseButton entry checked
 * as an input button.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetRaiseController : WidgetComponent
{
    /// <summary>
    /// Copying BaseOptional leaves the base table untouched; this class owns its own combined copy.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "MouseButton", IInputButton.Instance },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetRaiseController Instance = new();
    public override string Name => "WidgetRaiseController";
}
