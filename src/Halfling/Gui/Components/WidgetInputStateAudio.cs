/*
 * Declares sounds for the normal, highlighted and pressed input states, each an ISoundEffect, plus
 * a shared AudioGroup. That makes five keys including Active, exposed through a single Instance.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetInputStateAudio : WidgetComponent
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
        {"NormalSound", ISoundEffect.Instance},
        {"HighlightedSound", ISoundEffect.Instance},
        {"PressedSound", ISoundEffect.Instance},
        {"AudioGroup", AudioGroup.Instance}
    });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetInputStateAudio Instance = new WidgetInputStateAudio();
    public override string Name => "WidgetInputStateAudio";
}
