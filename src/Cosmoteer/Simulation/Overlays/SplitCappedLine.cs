/*
 * Validates the same line-with-caps layout as CappedLine plus one extra key,
 * SplitRelativeThickness; all keys are optional.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

internal sealed class SplitCappedLine : GroupValidatable
{
    /// <summary>
    /// This is a separate list of CappedLine's keys, not a copy of its table, so a key added to
    /// CappedLine must also be added here by hand if both should accept it.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>
        {
            { "LineSprite", Sprite.Instance },
            { "LineThickness", BasicType.Float },
            { "SplitRelativeThickness", BasicType.Bool },
            { "LineBeginOverhang", BasicType.Float },
            { "LineEndOverhang", BasicType.Float },
            { "LineUPerLength", BasicType.Float },
            { "BeginCapSprite", Sprite.Instance },
            { "BeginCapSize", Vector2.Instance },
            { "BeginCapOverlap", BasicType.Float },
            { "EndCapSprite", Sprite.Instance },
            { "EndCapSize", Vector2.Instance },
            { "EndCapOverlap", BasicType.Float }
        }
    );
    /// <summary>
    /// The single shared instance, created after the table because static field initializers run in
    /// source order.
    /// </summary>
    public static readonly SplitCappedLine Instance = new();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get { return _optional; }
    }

    public override string Name
    {
        get { return "SplitCappedLine"; }
    }
}
