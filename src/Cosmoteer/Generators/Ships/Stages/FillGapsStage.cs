/*
 * Validates a FillGapsStage entry: Name, one part ID and a GapFillMode enum value as optional
 * nodes, and IsEnabled plus integer ScanRange and Iterations as nullable nodes.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class FillGapsStage : GeneratorStage.Leaf
{
    public static readonly FillGapsStage Instance = new();

    /// <summary>
    /// Part is a single PartRules ID here, not a list. FillMode must be a value of the GapFillMode
    /// enum.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        { "Part", ID<PartRules>.Instance },
        { "FillMode", GameEnums.GapFillMode }
    });

    /// <summary>
    /// ScanRange and Iterations are typed as ints only.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
    {
        { "ScanRange", BasicType.Int },
        { "Iterations", BasicType.Int }
    });

    public override string Name => nameof(FillGapsStage);

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
