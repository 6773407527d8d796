/*
 * Adds four bool switches to the widget component base options, covering viewport drawing,
 * viewport input, render target use and a depth stencil for that target.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class WidgetSceneViewportController : WidgetComponent
{
    /// <summary>
    /// Each flag is independent in this table, so RenderTargetDepthStencil is accepted even without
    /// UseRenderTarget.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "EnableViewportDraw", BasicType.Bool },
        { "EnableViewportInput", BasicType.Bool },
        { "UseRenderTarget", BasicType.Bool },
        { "RenderTargetDepthStencil", BasicType.Bool },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetSceneViewportController Instance = new();
    public override string Name => "WidgetSceneViewportController";
}
