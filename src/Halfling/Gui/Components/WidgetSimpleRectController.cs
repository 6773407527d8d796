/*
 * Simple rect controller options are the widget component base plus one ForceOverride bool.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetSimpleRectController : WidgetComponent
{
    /// <summary>
    /// If BaseOptional already held a ForceOverride key, Add would throw when the class is first
    /// initialized.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "ForceOverride", BasicType.Bool },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetSimpleRectController Instance = new();
    public override string Name => "WidgetSimpleRectController";
}
