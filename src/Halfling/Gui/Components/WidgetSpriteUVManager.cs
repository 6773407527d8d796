/*
 * Validates sprite UV settings: an Enabled switch, a base UV rect, a mode for each axis and repeat
 * sizes. It derives from GroupValidatable directly, so unlike the widget components it has no
 * Active key, only its own six.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetSpriteUVManager : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable> {
        {"Enabled", BasicType.Bool},
        {"BaseUVRect", Rect.Instance},
        {"UMode", GameEnums.SpriteUVMode},
        {"VMode", GameEnums.SpriteUVMode},
        {"RepeatWidth", BasicType.Float},
        {"RepeatHeight", BasicType.Float},
    });
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly WidgetSpriteUVManager Instance = new WidgetSpriteUVManager();

	public override string Name => "WidgetSpriteUVManager";
}
