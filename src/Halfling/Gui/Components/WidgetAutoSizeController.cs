/*
 * Declares which optional nodes an auto-size controller accepts and how each value is checked,
 * exposed through one shared Instance.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetAutoSizeController : WidgetComponent
{
	/// <summary>
	/// Width and height get matching key groups. AutoWidthMode and AutoHeightMode share the
	/// AutoSizeMode validator, and WidthValueType and HeightValueType share
	/// ValueInterpretationType. With Active copied in, the set holds thirteen keys.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
        {"AutoWidthMode", GameEnums.AutoSizeMode},
		{"AutoHeightMode", GameEnums.AutoSizeMode},
		{"IgnoreForParentAutoSize", BasicType.Bool},
		{"WidthPadding", BasicType.Float},
		{"HeightPadding", BasicType.Float},
		{"MinWidth", BasicType.Float},
		{"MaxWidth", BasicType.Float},
		{"WidthValueType", GameEnums.ValueInterpretationType},
		{"MinHeight", BasicType.Float},
		{"MaxHeight", BasicType.Float},
		{"HeightValueType", GameEnums.ValueInterpretationType},
		{"Anchor", Vector2.Instance}
    });

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly WidgetAutoSizeController Instance = new WidgetAutoSizeController();

	public override string Name => "WidgetAutoSizeController";
}
