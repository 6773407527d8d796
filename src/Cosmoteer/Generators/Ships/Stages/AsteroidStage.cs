/*
 * Validates an AsteroidStage entry: Name plus a list of part IDs as optional nodes, and IsEnabled
 * plus integer MinParts and MaxParts as nullable nodes.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class AsteroidStage : GeneratorStage.Leaf
{
    public static readonly AsteroidStage Instance = new();

    /// <summary>
    /// The Parts elements are each checked as a PartRules ID reference.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        { "Parts", BasicType.Array(ID<PartRules>.Instance) }
    });

    /// <summary>
    /// MinParts and MaxParts are checked only as ints. Nothing here requires MinParts to be at most
    /// MaxParts.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
    {
        { "MinParts", BasicType.Int },
        { "MaxParts", BasicType.Int }
    });

    public override string Name => nameof(AsteroidStage);

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
