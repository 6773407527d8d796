/*
 * Validates an AsteroidDepositsStage entry. It takes the Leaf maps and adds part lists as optional
 * nodes, plus fraction and per-deposit count bounds as nullable nodes.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class AsteroidDepositsStage : GeneratorStage.Leaf
{
    public static readonly AsteroidDepositsStage Instance = new();

    /// <summary>
    /// This is a copy of Leaf.BaseOptional plus two part-ID lists. The copy is made first and the
    /// initializer then adds to it, so a key already present in the base would throw when the type
    /// is initialized.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        { "Parts", BasicType.Array(ID<PartRules>.Instance) },
        { "ReplaceableParts", BasicType.Array(ID<PartRules>.Instance) }
    });

    /// <summary>
    /// This is IsEnabled plus Min/Max pairs typed as floats for fractions and ints for parts per
    /// deposit. No rule here ties a Min to its Max.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
    {
        { "MinPartsFraction", BasicType.Float },
        { "MaxPartsFraction", BasicType.Float },
        { "MinPartsPerDeposit", BasicType.Int },
        { "MaxPartsPerDeposit", BasicType.Int },
    });

    public override string Name => nameof(AsteroidDepositsStage);

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
