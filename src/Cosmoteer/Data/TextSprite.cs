/*
 * Checks each value of the root rules' TextSprites dictionary: a group with one required Sprite,
 * keyed by an empty string, and an optional boolean ProportionalSize.
 */
using System.Collections.Generic;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Data;

sealed class TextSprite : GroupValidatable
{
    public static readonly TextSprite Instance = new();

    public override string Name
    {
        get => "TextSprite";
    }

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new
    (
        new Dictionary<string, Validatable>()
        {
            {"", Sprite.Instance}
        }
    );

    /// <summary>
    /// ProportionalSize is the only optional node and is checked as a plain Bool.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
    (
        new Dictionary<string, Validatable>()
        {
            {"ProportionalSize", BasicType.Bool}
        }
    );

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
