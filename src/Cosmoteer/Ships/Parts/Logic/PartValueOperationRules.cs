/*
 * Validation schema for a leaf component that combines two values. An Operator and two component
 * value references are all required. MinValue, MaxValue, a NaNFallbackValue float and a blueprint
 * inclusion mode are optional.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartValueOperationRules : PartComponentRules.Leaf
{
    public static readonly PartValueOperationRules Instance = new();

    /// <summary>
    /// All three entries must be present together, and the operator is checked against the
    /// ValueOperator enum from GameEnums.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"Operator", GameEnums.ValueOperator},
        {"ValueOne", ComponentValueReferenceRules.Instance},
        {"ValueTwo", ComponentValueReferenceRules.Instance},
    });

    /// <summary>
    /// MinValue and MaxValue are validated independently as floats, so nothing in this table
    /// relates one to the other.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
    {
        {"MinValue", BasicType.Float},
        {"MaxValue", BasicType.Float},
        {"NaNFallbackValue", BasicType.Float},
        {"IncludeInBlueprints", GameEnums.BlueprintInclusionMode},
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "ValueOperation";
}
