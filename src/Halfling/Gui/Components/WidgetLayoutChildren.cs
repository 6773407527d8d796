/*
 * Extends the WidgetChildren set with a LayoutAlgorithm enum and a Vector2 WidgetPadding, nine
 * keys in all. WidgetPadding matches the docked children schema's entry of the same name.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetLayoutChildren : WidgetChildren
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(WidgetChildren.BaseOptional) {
		{"LayoutAlgorithm", GameEnums.LayoutAlgorithm},
		{"WidgetPadding", Vector2.Instance}
    });
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly WidgetLayoutChildren Instance = new WidgetLayoutChildren();

	public override string Name => "WidgetLayoutChildren";
}
