/*
 * Validates a station resource entry: a resource ID and two float ranges, one for the percent of
 * typed tiles and one for the percent of untyped tiles.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Resources;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.TradeRoutes;

sealed class StationResourceRules : GroupValidatable
{
    public override string Name => "StationResource";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Static initializers run in textual order, so Instance is built before _required is set.
    /// RequiredNodes reads the field on each call rather than when the instance is built.
    /// </summary>
    public static readonly StationResourceRules Instance = new StationResourceRules();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "ResourceType", ID<ResourceRules>.Instance },
            { "PercentOfTypedTiles", Range.Instance(BasicType.Float) },
            { "PercentOfUntypedTiles", Range.Instance(BasicType.Float) }
        });
}
