/*
 * Extends a leaf part component's optional names with MinStatusValue, MaxStatusValue and Invert.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using static ObjectText.Analyzer.BasicType;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses;

internal sealed class PartStatusToggleRules : PartComponentRules.Leaf
{
    #region Optional Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _optional =
        new(new Dictionary<string, Validatable>(BaseOptional.Concat(
            [
                new("MinStatusValue", Float),
                new("MaxStatusValue", Float),
                new("Invert", Bool),
            ])));

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; } = _optional;
    #endregion

    public override string Name => "StatusToggle";
    
    public static readonly PartStatusToggleRules Instance = new();
    public PartStatusToggleRules() {}
}
