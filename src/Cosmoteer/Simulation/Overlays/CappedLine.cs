/*
 * Validates a line made of a line sprite with begin and end cap sprites. All keys are optional,
 * and several SimGui line entries refer to the one shared instance.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

internal sealed class CappedLine : GroupValidatable
{
    /// <summary>
    /// The begin and end cap keys mirror each other: a sprite, a Vector2 size and a float overlap.
    /// SplitCappedLine repeats this table with one extra key.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>
        {
            { "LineSprite", Sprite.Instance },
            { "LineThickness", BasicType.Float },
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
    public static readonly CappedLine Instance = new();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get { return _optional; }
    }

    public override string Name
    {
        get { return "CappedLine"; }
    }
}
