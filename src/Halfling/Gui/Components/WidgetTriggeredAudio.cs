/*
 * Accepts one Sound, checked as ISoundEffect, and an AudioGroup beside the inherited Active key,
 * giving three keys. One Instance is shared, and Name returns the class name.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetTriggeredAudio : WidgetComponent
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
        {"Sound", ISoundEffect.Instance},
        {"AudioGroup", AudioGroup.Instance}
    });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetTriggeredAudio Instance = new WidgetTriggeredAudio();

    public override string Name => "WidgetTriggeredAudio";
}
