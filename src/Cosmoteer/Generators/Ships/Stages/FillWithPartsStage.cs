/*
 * Validates a FillWithPartsStage entry. Because it builds on the BasePlacePartsStage maps, the
 * optional keys are Name, ReplaceableParts, Part and FillOrder, and the nullable keys are
 * IsEnabled, ContiguousPathSearchLength and Iterations.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class FillWithPartsStage : BasePlacePartsStage
{
    public static readonly FillWithPartsStage Instance = new();

    /// <summary>
    /// Qualifying the source as BasePlacePartsStage.BaseOptional makes clear that the extended map,
    /// which includes ReplaceableParts, is copied and not the Leaf one.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptional)
    {
        { "Part", ID<PartRules>.Instance },
        { "FillOrder", GameEnums.FillOrderMode }
    });

    /// <summary>
    /// This starts from IsEnabled and ContiguousPathSearchLength, and Iterations is added to them.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptionalNullable)
    {
        { "Iterations", BasicType.Int }
    });

    public override string Name => nameof(FillWithPartsStage);

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
