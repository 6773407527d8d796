/*
 * Validates a GridStage entry: one part ID and a UniformCellSize flag as optional nodes, and
 * Min/Max integer bounds for columns, rows, width and height as nullable nodes.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class GridStage : GeneratorStage.Leaf
{
    public static readonly GridStage Instance = new();

    /// <summary>
    /// UniformCellSize sits in the optional map, not the nullable one, alongside the single Part
    /// ID.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        { "Part", ID<PartRules>.Instance },
        { "UniformCellSize", BasicType.Bool }
    });

    /// <summary>
    /// Four Min/Max pairs, eight ints in all, are each typed on their own. The map holds no rule
    /// that a Min must not exceed its Max.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
    {
        { "MinColumns", BasicType.Int },
        { "MaxColumns", BasicType.Int },
        { "MinRows", BasicType.Int },
        { "MaxRows", BasicType.Int },
        { "MinWidth", BasicType.Int},
        { "MaxWidth", BasicType.Int},
        { "MinHeight", BasicType.Int },
        { "MaxHeight", BasicType.Int},
    });

    public override string Name => nameof(GridStage);

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
