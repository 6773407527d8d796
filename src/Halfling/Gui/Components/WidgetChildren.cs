/*
 * Lists the clipping, padding and render-order options a widget's child container accepts. Its
 * protected BaseOptional is the shared base for the docked and layout children schemas.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal class WidgetChildren : WidgetComponent
{
    /// <summary>
    /// Seven keys: Active plus six. ClipPadding and BorderPadding are both checked as Borders.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
		{"ClipPadding", Borders.Instance},
		{"BorderPadding", Borders.Instance},
		{"CullChildren", BasicType.Bool},
		{"ClipChildren", BasicType.Bool},
		{"ChildrenForceParentRendering", BasicType.Bool},
		{"ReverseRenderOrder", BasicType.Bool},
    });

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	public static readonly WidgetChildren Instance = new WidgetChildren();

	public override string Name => "WidgetChildren";
}
