/*
 * Accepts Active and a single Child key validated by IChildWidget.Instance, through one shared
 * Instance. Unqualified BaseOptional here is WidgetComponent's set.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetSingleChild : WidgetComponent
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
		{"Child", IChildWidget.Instance}
    });
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly WidgetSingleChild Instance = new WidgetSingleChild();

	public override string Name => "WidgetSingleChild";
}
