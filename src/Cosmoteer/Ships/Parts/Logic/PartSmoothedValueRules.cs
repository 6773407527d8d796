/*
 * Validation rules for a SmoothedValue operational component. It requires a value source and a
 * MaxDelta, and it may take a float StartValue and a Deterministic flag.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartSmoothedValueRules : OperationalPartComponentRules
{
    public static readonly PartSmoothedValueRules Instance = new PartSmoothedValueRules();
    public override string Name => "SmoothedValue";

    /// <summary>
    /// ValueSource goes through ComponentValueReferenceRules. MaxDelta is a ModifiableFloat, so it
    /// accepts whatever forms that validator allows, not only a plain float.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        { { "ValueSource", ComponentValueReferenceRules.Instance }, { "MaxDelta", ModifiableFloat.Instance } });

    /// <summary>
    /// StartValue is a plain float and Deterministic is a bool. Both are added to a copy of
    /// BaseOptional.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional)
        { { "StartValue", BasicType.Float }, { "Deterministic", BasicType.Bool } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
