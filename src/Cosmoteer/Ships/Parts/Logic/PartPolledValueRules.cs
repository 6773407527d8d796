/*
 * Validation rules for a PolledValue operational component. It requires a ValueSource reference to
 * another component's value and may set a float DefaultValue in addition to the base optional
 * nodes.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartPolledValueRules : OperationalPartComponentRules
{
    public static readonly PartPolledValueRules Instance = new PartPolledValueRules();
    public override string Name => "PolledValue";

    /// <summary>
    /// ValueSource is required and is checked by ComponentValueReferenceRules, not as a bare
    /// component ID.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable> { { "ValueSource", ComponentValueReferenceRules.Instance } });

    /// <summary>
    /// Copies BaseOptional and adds DefaultValue as a float. A duplicate key would throw during
    /// static initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional) { { "DefaultValue", BasicType.Float } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
