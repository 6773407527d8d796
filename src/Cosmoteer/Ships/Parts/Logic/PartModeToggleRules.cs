/*
 * Validation rules for a ModeToggle leaf. It requires a Mode that refers to another part component
 * by ID, and it can be inverted through an optional boolean.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartModeToggleRules : PartComponentRules.Leaf
{
    public static readonly PartModeToggleRules Instance = new PartModeToggleRules();
    public override string Name => "ModeToggle";

    /// <summary>
    /// Mode is checked as an ID of a PartComponentRules entry, not as a numeric mode value.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable> { { "Mode", ID<PartComponentRules>.Instance } });

    /// <summary>
    /// Copies BaseOptional and adds Invert as a bool. Add throws at type initialization if the key
    /// is already in BaseOptional.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional) { { "Invert", BasicType.Bool } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
