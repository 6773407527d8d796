/*
 * Describes what an ArcShield media effect block may contain, using two name-to-validator tables
 * that the leaf base class reaches through the RequiredNodes and OptionalNodes overrides; one
 * shared instance serves every use of this validator.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class ArcShieldEffectRules : MediaEffectRules.Leaf
{
    /// <summary>
    /// These five keys form the required set. Bucket must hold an ID of a media effect buckets
    /// entry, and Radius and Arc take modifiable values rather than plain numbers.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "Radius", Ships.ModifiableValues.ModifiableFloat.Instance },
            { "Arc", Ships.ModifiableValues.ModifiableAngle.Instance },
            { "ArcSprite", Sprite.Instance },
            { "ArcSpriteSegments", BasicType.Int },
            { "Bucket", Data.ID<MediaEffectBucketsRules>.Instance }
        }
    );
    /// <summary>
    /// Starts from a copy of the leaf's shared optional table, so that table stays untouched.
    /// Adding a key that the copy already holds would make Add throw while the type initializes.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(MediaEffectRules.Leaf.BaseOptional)
        {
            { "FadeInTime", BasicType.Float },
            { "HoldTime", BasicType.Float },
            { "FadeOutTime", BasicType.Float },
            { "FadeFromColor", Color.Instance },
            { "FadeToColor", Color.Instance },
            { "FadeFromScale", BasicType.Float },
            { "FadeToScale", BasicType.Float },
            { "ArcAngleAffectsUVs", BasicType.Bool },
            { "UPerNinetyDegrees", BasicType.Float }
        }
    );
    public static readonly ArcShieldEffectRules Instance = new();
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes
    {
        get { return _required; }
    }

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get { return _optional; }
    }

    public override string Name
    {
        get { return "ArcShield"; }
    }
}
