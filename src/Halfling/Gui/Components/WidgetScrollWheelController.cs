/*
 * Lists the scroll wheel controller's options: an increment, smooth scrolling settings and an
 * input-handling switch, with a single shared Instance.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Graphics;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetScrollWheelController : WidgetComponent
{
    /// <summary>
    /// IncrementAmount, SmoothVelocityFraction and MinSmoothVelocity are checked as floats, and the
    /// other two as booleans. With Active the set has six keys.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>(WidgetComponent.BaseOptional)
    {
	    { "IncrementAmount", BasicType.Float },
		{ "EnableSmoothScrolling", BasicType.Bool },
		{ "SmoothVelocityFraction", BasicType.Float },
		{ "MinSmoothVelocity", BasicType.Float },
		{"DisableInputHandling", BasicType.Bool},
	});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	
    public static readonly WidgetScrollWheelController Instance = new WidgetScrollWheelController();
	
	public override string Name => "WidgetScrollWheelController";
}
