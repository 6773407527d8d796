/*
 * Declares the "MirrorLine" schema as one required table of three keys: a line color, a handle
 * sprite and the handle's size checked as a Vector2.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.BackGrounds;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

namespace ObjectText.Analyzer.Cosmoteer.Game;

internal sealed class MirrorLineRules : GroupValidatable
{
    public static readonly MirrorLineRules Instance = new();

    public override string Name => "MirrorLine";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// No optional table is overridden for this schema.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "MirrorLineColor", Color.Instance },
        { "HandleSprite", Sprite.Instance },
        { "HandleSize", Vector2.Instance },
    });
}
