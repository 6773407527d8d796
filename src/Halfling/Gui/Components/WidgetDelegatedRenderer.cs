/*
 * Validates a delegated-renderer component whose optional nodes are Active and RenderCallback, the
 * latter checked by RenderCallback.Instance. One shared Instance serves every use.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetDelegatedRenderer : WidgetComponent
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
        {"RenderCallback", RenderCallback.Instance}
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetDelegatedRenderer Instance = new WidgetDelegatedRenderer();

    public override string Name => "WidgetDelegatedRenderer";
}
