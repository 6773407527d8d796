/*
 * Lists optional keys for relative rect placement on top of the widget component base: source and
 * target corners, a vector offset, preferred float spaces per axis, and flags to match width or
 * height.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetRelativeRectController : WidgetComponent
{
    /// <summary>
    /// Both corners use GameEnums.Corner, so one enum validator serves the source side and the
    /// target side.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "RestrictAutoSizeBounds", BasicType.Bool },
        { "SourceCorner", GameEnums.Corner },
        { "TargetCorner", GameEnums.Corner },
        { "PositionOffset", Vector2.Instance },
        { "PreferredHorizontalSpace", BasicType.Float },
        { "PreferredVerticalSpace", BasicType.Float },
        { "MatchWidth", BasicType.Bool },
        { "MatchHeight", BasicType.Bool },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetRelativeRectController Instance = new();
    public override string Name => "WidgetRelativeRectController";
}
