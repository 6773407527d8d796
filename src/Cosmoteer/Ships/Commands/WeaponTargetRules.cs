/*
 * Rules for weapon target visuals. Eleven entries are required: nine-slices and circles for the
 * target and the tentative target, a target line, fade and shrink timings with their inflate
 * factors, and a reticle sprite. An issue sound is optional.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal sealed class WeaponTargetRules : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "TargetNineSlice", NineSlice.Instance },
        { "TargetCircle", CircleRenderer.Instance },
        { "TentativeTargetNineSlice", NineSlice.Instance },
        { "TentativeTargetCircle", CircleRenderer.Instance },
        { "TargetLine", CappedLine.Instance },
        { "TargetLineFadeOutDuration", Time.Instance },
        { "TargetNineSliceShrinkDuration", Time.Instance },
        { "TargetNineSliceShrinkFromInflate", BasicType.Float },
        { "TargetCircleShrinkDuration", Time.Instance },
        { "TargetCircleShrinkFromInflate", BasicType.Float },
        { "ReticleSprite", Sprite.Instance }
    });

    /// <summary>
    /// IssueSound is the only optional node, validated by the Halfling.Audio ISoundEffect rules.
    /// Both tables are built directly here, not copied from a base set.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
    {
        { "IssueSound", ISoundEffect.Instance }
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "WeaponTarget";

    public static readonly WeaponTargetRules Instance = new();
}
