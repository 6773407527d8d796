/*
 * Describes one ambiguous blend sprite as a group that needs a string situation code. It may also
 * give damage-fraction bounds and a rotation flag. ExternalWallRules uses this shared Instance as
 * the element validator of its AmbiguousSprites array.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

internal sealed class AmbiguousBlendSprite : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"SituationCode", BasicType.String},
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Both damage fractions are checked only as floats; nothing here relates Min to Max or bounds
    /// their range.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        {"MinDamageFraction", BasicType.Float},
        {"MaxDamageFraction", BasicType.Float},
        {"AllowRotation", BasicType.Bool}
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly AmbiguousBlendSprite Instance = new();

    public override string Name => nameof(AmbiguousBlendSprite);
}
