/*
 * Validation rules for a ModeTrigger operational component. It requires a Mode component reference
 * and may limit the modes it fires in with an optional set of ints.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartModeTriggerRules : OperationalPartComponentRules
{
    public static readonly PartModeTriggerRules Instance = new PartModeTriggerRules();
    public override string Name => "ModeTrigger";

    /// <summary>
    /// Mode must be an ID of another part component. It is required, so a ModeTrigger without it
    /// fails validation.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable> { { "Mode", ID<PartComponentRules>.Instance } });

    /// <summary>
    /// TriggerInModes is validated as a HashSet of ints and is added to a copy of BaseOptional.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional)
        { { "TriggerInModes", BasicType.HashSet(BasicType.Int) } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
