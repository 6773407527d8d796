/*
 * Lists the options for how a widget takes mouse and hotkey input and which highlighted or pressed
 * states it allows, checked through one shared Instance.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetInputStateController : WidgetComponent
{
    /// <summary>
    /// MouseButton and Hotkey share the IInputButton validator, and the rest are booleans. With
    /// Active the set has eight keys.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
	    {"BlocksInput", BasicType.Bool},
		{"MouseButton", IInputButton.Instance},
		{"Hotkey", IInputButton.Instance},
		{"OverrideInputActive", BasicType.Bool},
	    {"AllowHighlighted", BasicType.Bool},
		{"AllowPressed", BasicType.Bool},
		{"AllowHotkeyPressed", BasicType.Bool},
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetInputStateController Instance = new WidgetInputStateController();

    public override string Name => "WidgetInputStateController";
}
