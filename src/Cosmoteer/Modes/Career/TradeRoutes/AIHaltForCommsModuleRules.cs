/*
 * Validates the HaltForComms AI strategy module, a leaf under AIStrategyModuleRules whose single
 * required key, HaltForTrade, must be a boolean.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.AI;


namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.TradeRoutes;

sealed class AIHaltForCommsModuleRules : AIStrategyModuleRules.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "HaltForTrade", BasicType.Bool },
        });

    public static readonly AIHaltForCommsModuleRules Instance = new AIHaltForCommsModuleRules();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "HaltForComms";
}
