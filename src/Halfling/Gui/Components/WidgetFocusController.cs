/*
 * Base focus schema with no Instance field. Its unqualified BaseOptional is WidgetComponent's,
 * which holds just Active.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

[NoInstance]
internal class WidgetFocusController : WidgetComponent
{
	public override string Name => "WidgetFocusController";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
