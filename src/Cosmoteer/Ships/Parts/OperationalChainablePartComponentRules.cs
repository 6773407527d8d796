/*
 * Adds operational toggle settings to the chainable component table. Two boolean flags join the
 * inherited optional fields, while the toggle reference sits in a separate nullable table.
 * Subclasses must supply their own nullable-node table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts;

internal abstract class OperationalChainablePartComponentRules : ChainablePartComponentRules
{
    protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(ChainablePartComponentRules.BaseOptional)
    {
        {"InvertOperationalToggle", BasicType.Bool},
        {"DisableWhenDeconstructing", BasicType.Bool},
    });

    /// <summary>
    /// Unlike BaseOptional, this table starts empty instead of copying a parent table.
    /// </summary>
    protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(new Dictionary<string, Validatable>
    {
        {"OperationalToggle", ID<PartComponentRules>.Instance},
    });

    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
}
