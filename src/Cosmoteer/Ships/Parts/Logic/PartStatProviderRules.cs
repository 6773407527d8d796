/*
 * Validation rules for a StatProvider operational component. It requires a Stat and a ValueFrom
 * reference and accepts the base optional nodes unchanged.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartStatProviderRules : OperationalPartComponentRules
{
    public static readonly PartStatProviderRules Instance = new PartStatProviderRules();
    public override string Name => "StatProvider";

    /// <summary>
    /// The two IDs are checked against different rule types: Stat must be an ID of a PartStatRules
    /// entry, and ValueFrom must be an ID of a PartComponentRules entry.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        { { "Stat", ID<PartStatRules>.Instance }, { "ValueFrom", ID<PartComponentRules>.Instance } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
