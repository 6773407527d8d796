/*
 * Validates an EnlargeTilesStage entry. It accepts Name, two part-ID lists and a bool
 * RandomizeReplaceOrder, and it has no nullable keys beyond IsEnabled.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class EnlargeTilesStage : GeneratorStage.Leaf
{
    public static readonly EnlargeTilesStage Instance = new();

    /// <summary>
    /// ReplaceableParts is added here directly, because this class derives from Leaf and not from
    /// BasePlacePartsStage.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        { "ReplaceableParts", BasicType.Array(ID<PartRules>.Instance) },
        { "LargerParts", BasicType.Array(ID<PartRules>.Instance) },
        { "RandomizeReplaceOrder", BasicType.Bool }
    });

    public override string Name => nameof(EnlargeTilesStage);

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Uses the Leaf map directly, so IsEnabled is the only nullable key.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
