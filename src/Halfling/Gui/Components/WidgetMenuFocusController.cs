/*
 * Menu focus schema with no keys of its own. BaseOptional here resolves to
 * WidgetMouseFocusController's eight-key set, so it accepts the same options.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetMenuFocusController : WidgetMouseFocusController
{
	public static readonly WidgetMenuFocusController Instance = new WidgetMenuFocusController();
    
	public override string Name => "WidgetMenuFocusController";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
