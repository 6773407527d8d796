/*
 * Extends the WidgetChildren option set with WidgetPadding as a Vector2 and RemainderPadding as
 * Borders. With the copied seven, that gives nine keys, carried by one shared Instance.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetDockedChildren : WidgetChildren
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(WidgetChildren.BaseOptional) {
		{"WidgetPadding", Vector2.Instance},
		{"RemainderPadding", Borders.Instance}
    });
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly WidgetDockedChildren Instance = new WidgetDockedChildren();

	public override string Name => "WidgetDockedChildren";
}
