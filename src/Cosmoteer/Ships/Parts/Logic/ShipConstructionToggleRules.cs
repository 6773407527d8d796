/*
 * Validation schema for a leaf toggle tied to ship construction. It does not override
 * RequiredNodes and adds only an optional IgnoreRepairs boolean to the leaf base options.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class ShipConstructionToggleRules : PartComponentRules.Leaf
{
    public static readonly ShipConstructionToggleRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
    {
        {"IgnoreRepairs", BasicType.Bool},
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "ShipConstructionToggle";
}
