/*
 * Maps the sounds for a widget becoming selected or deselected, each an ISoundEffect, plus an
 * AudioGroup. It has the same shape as the focus-state audio schema, four keys with Active.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetSelectionStateAudio : WidgetComponent
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
        {"SelectedSound", ISoundEffect.Instance},
        {"DeselectedSound", ISoundEffect.Instance},
        {"AudioGroup", AudioGroup.Instance}
    });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetSelectionStateAudio Instance = new WidgetSelectionStateAudio();

    public override string Name => "WidgetSelectionStateAudio";
}
