/*
 * Maps the sounds a widget plays when focused and defocused, both checked as ISoundEffect, plus an
 * AudioGroup. With Active the schema has four keys, and one Instance is shared.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetFocusStateAudio : WidgetComponent
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
        {"FocusedSound", ISoundEffect.Instance},
        {"DefocusedSound", ISoundEffect.Instance},
        {"AudioGroup", AudioGroup.Instance}
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetFocusStateAudio Instance = new WidgetFocusStateAudio();

    public override string Name => "WidgetFocusStateAudio";
}
