/*
 * Adds the same operational settings to the plain leaf table. Here OperationalToggle sits among
 * the ordinary optional fields rather than in a nullable table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts;

internal abstract class OperationalPartComponentRules : PartComponentRules.Leaf
{
    protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
    {
        {"OperationalToggle", ID<PartComponentRules>.Instance},
        {"InvertOperationalToggle", BasicType.Bool},
        {"DisableWhenDeconstructing", BasicType.Bool},
    });

    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
