/*
 * Validates the TradeShip AI strategy leaf module; it declares no key tables of its own.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.AI;


namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.TradeRoutes;

sealed class AITradeShipModuleRules : AIStrategyModuleRules.Leaf
{
    public static readonly AITradeShipModuleRules Instance = new AITradeShipModuleRules();

    public override string Name => "TradeShip";
}
