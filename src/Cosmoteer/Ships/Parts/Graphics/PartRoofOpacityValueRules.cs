/*
 * Validates the RoofOpacity leaf component, which declares no required keys. It adds optional
 * input and output ranges, each with float ends, to the inherited optional table.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartRoofOpacityValueRules : PartComponentRules.Leaf
{
    public static readonly PartRoofOpacityValueRules Instance = new();

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            ["InputRange"]  = Range.Instance(BasicType.Float),
            ["OutputRange"] = Range.Instance(BasicType.Float),
        });

    public override string Name => "RoofOpacity";
}
