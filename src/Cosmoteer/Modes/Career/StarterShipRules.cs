/*
 * Validates a career starter ship entry: a Ship value checked by the ShipFile validator and a
 * description key checked by KeyString. No optional keys are declared.
 */
using ObjectText.Analyzer.Cosmoteer.Ships;


namespace ObjectText.Analyzer.Cosmoteer.Modes.Career;

sealed class StarterShipRules : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "Ship", ShipFile.Instance },
            { "DescriptionKey", KeyString.Instance },
        });

    public static readonly StarterShipRules Instance = new StarterShipRules();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "StarterShip";
}
