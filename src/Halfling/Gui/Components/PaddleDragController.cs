/*
 * Extends the inherited widget component options with one extra key, MouseButton, validated as an
 * input button.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class PaddleDragController : WidgetComponent
{
    /// <summary>
    /// The copy constructor takes every BaseOptional entry first. Adding a key already in
    /// BaseOptional would make Add throw when the type initializes.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "MouseButton", IInputButton.Instance },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly PaddleDragController Instance = new();
    public override string Name => "PaddleDragController";
}
