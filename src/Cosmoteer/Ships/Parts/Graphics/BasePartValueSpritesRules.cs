/*
 * Shared validation schema for part components that pick sprites by a value. A render layer is
 * required, and the level sprites come from one of two alternative keys. An optional table adds
 * range, modulus, rounding, animation and zero-value settings on top of the chainable component
 * options. Subclasses must supply their own required and optional tables, which they can build
 * from the two protected ones here.
 */
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal abstract class BasePartValueSpritesRules : ChainablePartComponentRules
{
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>
    {
        {"Layer", ID<ShipRenderLayerRules>.Instance},
    });
    /// <summary>
    /// Copies the chainable base options first, and the collection initializer then calls Add for
    /// each entry, so repeating a key already in that table would throw while the type initializes.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(ChainablePartComponentRules.BaseOptional)
    {
        {"Range", Range.Instance(BasicType.Float)},
        {"Modulus", BasicType.Float},
        {"Round", GameEnums.RoundMode},
        {"AnimationToggle", ID<PartComponentRules>.Instance},
        {"AnimationSpeedFactor", ID<PartComponentRules>.Instance},
        {"AnimationSpeedFactorRenormalize", Range.Instance(BasicType.Float)},
        {"HasZeroValueSprite", BasicType.Bool},
    });
    /// <summary>
    /// Each tuple pairs key names with validators by index: ValueLevels and ResourceLevels are the
    /// alternatives, and both are checked as arrays of atlas sprites.
    /// </summary>
    private static readonly (string[], Validatable[])[] _requiredAlternative =
    [
        (
            ["ValueLevels", "ResourceLevels"],
            [
                BasicType.Array(AtlasSprite.Instance),
                BasicType.Array(AtlasSprite.Instance),
            ]
        ),
    ];
    protected override (string[], Validatable[])[] RequiredAlternativePairs => _requiredAlternative;
    /// <summary>
    /// Redeclared abstract so each concrete subclass has to provide its own tables rather than
    /// inherit one.
    /// </summary>
    protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }
    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
