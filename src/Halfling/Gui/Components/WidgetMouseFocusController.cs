/*
 * Defines the mouse-driven focus options and shares them, through the protected BaseOptional, with
 * WidgetMenuFocusController, which adds nothing.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal class WidgetMouseFocusController : WidgetFocusController
{
	/// <summary>
	/// This field hides WidgetComponent.BaseOptional, so an unqualified BaseOptional in this class
	/// and its subclasses means this set. It copies Active explicitly, giving eight keys.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
        {"EnableClickInsideToFocus", BasicType.Bool},
        {"EnableClickInsideToDefocus", BasicType.Bool},
        {"EnableClickOutsideToDefocus", BasicType.Bool},
        {"EnableMouseEnterToFocus", BasicType.Bool},
        {"EnableMouseLeaveToDefocus", BasicType.Bool},
        {"EnableChainedWidgetChecking", BasicType.Bool},
        {"MouseButton", IInputButton.Instance}
    });
    
	public override string Name => "WidgetMouseFocusController";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    
	public static readonly WidgetMouseFocusController Instance = new WidgetMouseFocusController();
}
