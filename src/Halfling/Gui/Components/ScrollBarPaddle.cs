/*
 * Validates a scroll bar paddle as a Button. Its inherited optional keys are joined by nested rect
 * and drag controller groups, checked through their shared instances, and by two value text
 * settings.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class ScrollBarPaddle : Button
{
    /// <summary>
    /// BaseOptional here is the table inherited through Button, so all Button keys stay accepted.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "RectController", PaddleRectController.Instance },
        { "DragController", PaddleDragController.Instance },
        { "ShowValueText", BasicType.Bool },
        { "ValueTextFormat", BasicType.String },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly ScrollBarPaddle Instance = new();
    public override string Name => "ScrollBarPaddle";
}
