/*
 * Adds placement and chaining fields to the optional-field table inherited from the leaf
 * component, and makes each concrete subclass supply its own optional-node table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts;

internal abstract class ChainablePartComponentRules : PartComponentRules.Leaf
{
    /// <summary>
    /// The `new` hides the parent's table. The copy constructor copies the parent's entries, so any
    /// key repeated here would throw when the type initializes.
    /// </summary>
    protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
    {
        {"Location", Vector2.Instance},
        {"Rotation", Direction.Instance},
        {"ChainedTo", ID<PartComponentRules>.Instance},
    });

    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
