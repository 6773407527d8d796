/*
 * Validates the ValueColor leaf component, which declares no required keys. Each of the four color
 * channels may be drawn from a component value reference, and Default supplies a color. All five
 * keys are added to the inherited optional table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartValueColorRules : PartComponentRules.Leaf
{
    public static readonly PartValueColorRules Instance = new();

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            ["RedFrom"]   = ComponentValueReferenceRules.Instance,
            ["GreenFrom"] = ComponentValueReferenceRules.Instance,
            ["BlueFrom"]  = ComponentValueReferenceRules.Instance,
            ["AlphaFrom"] = ComponentValueReferenceRules.Instance,
            ["Default"]   = Color.Instance,
        });

    public override string Name => "ValueColor";
}
