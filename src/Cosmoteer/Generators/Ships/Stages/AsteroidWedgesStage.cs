/*
 * Validates an AsteroidWedgesStage entry. It accepts Name and two lists of part IDs, and it has no
 * nullable keys of its own.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class AsteroidWedgesStage : GeneratorStage.Leaf
{
    public static readonly AsteroidWedgesStage Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        { "WedgeParts", BasicType.Array(ID<PartRules>.Instance) },
        { "ReplaceableParts", BasicType.Array(ID<PartRules>.Instance) }
    });

    public override string Name => nameof(AsteroidWedgesStage);

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Returns the shared Leaf map directly, so IsEnabled is the only nullable key this stage
    /// accepts.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
