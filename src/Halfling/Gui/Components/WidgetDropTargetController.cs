/*
 * Accepts Active and AutoParentTargetToRoot, both booleans, as the drop target controller's
 * optional nodes, with one shared Instance and its class name as Name.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetDropTargetController : WidgetComponent
{
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
        {"AutoParentTargetToRoot", BasicType.Bool},
    });

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly WidgetDropTargetController Instance = new WidgetDropTargetController();

	public override string Name => "WidgetDropTargetController";
}
