/*
 * Holds two tooltip validators built the same way, each copying the inherited BaseOptional table
 * and adding its own keys. The display controller covers text clearing, activation, automatic
 * positioning and raising, corner placement, offset, preferred spaces, size matching and a Time
 * delay. WidgetToolTips covers tooltip text given directly or through a text provider, plus a
 * separate pair for when input is disabled.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetToolTipDisplayController : WidgetComponent
{
    /// <summary>
    /// The placement keys mirror WidgetRelativeRectController's, but ToolTipCorner takes the place
    /// of TargetCorner.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "ClearTextWhenSourceCleared", BasicType.Bool },
        { "ToggleWidgetActive", BasicType.Bool },
        { "AutoPosition", BasicType.Bool },
        { "AutoRaise", BasicType.Bool },
        { "SourceCorner", GameEnums.Corner },
        { "ToolTipCorner", GameEnums.Corner },
        { "PositionOffset", Vector2.Instance },
        { "PreferredHorizontalSpace", BasicType.Float },
        { "PreferredVerticalSpace", BasicType.Float },
        { "MatchWidth", BasicType.Bool },
        { "MatchHeight", BasicType.Bool },
        { "Delay", Time.Instance },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetToolTipDisplayController Instance = new();
    public override string Name => "WidgetToolTipDisplayController";
}

internal sealed class WidgetToolTips : WidgetComponent
{
    /// <summary>
    /// Text and TextProvider are both optional and not mutually exclusive here; the same holds for
    /// the InputDisabled pair.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "Text", BasicType.String },
        { "TextProvider", ITextProvider.Instance },
        { "InputDisabledText", BasicType.String },
        { "InputDisabledTextProvider", ITextProvider.Instance },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetToolTips Instance = new();
    public override string Name => "WidgetToolTips";
}
