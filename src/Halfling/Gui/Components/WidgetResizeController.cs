/*
 * Resize controller options extend the widget component base with a mouse button, an Edges enum,
 * min and max size vectors, an aspect ratio float, and a cursor for each of the eight edge and
 * corner directions.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetResizeController : WidgetComponent
{
    /// <summary>
    /// All eight cursors share Windows.Cursor.Instance. MinSize and MaxSize are each checked only
    /// as vectors, and the table imposes no ordering between them.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "MouseButton", IInputButton.Instance },
        { "AllowedEdges", GameEnums.Edges },
        { "MinSize", Vector2.Instance },
        { "MaxSize", Vector2.Instance },
        { "ForceAspectRatio", BasicType.Float },
        { "ResizeLeftCursor", Windows.Cursor.Instance },
        { "ResizeRightCursor", Windows.Cursor.Instance },
        { "ResizeTopCursor", Windows.Cursor.Instance },
        { "ResizeBottomCursor", Windows.Cursor.Instance },
        { "ResizeTopLeftCursor", Windows.Cursor.Instance },
        { "ResizeTopRightCursor", Windows.Cursor.Instance },
        { "ResizeBottomLeftCursor", Windows.Cursor.Instance },
        { "ResizeBottomRightCursor", Windows.Cursor.Instance },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetResizeController Instance = new();
    public override string Name => "WidgetResizeController";
}
