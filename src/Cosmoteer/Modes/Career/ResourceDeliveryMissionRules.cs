/*
 * Validates resource delivery mission settings. The top-level group names its metatype, time
 * limit, per-station mission count and reward rate. Its DeliveryTypes array passes every element
 * to the nested DeliveryTypeRules, so validation descends from the mission group into each
 * delivery type, and from there into resource IDs and quantity ranges.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions;
using ObjectText.Analyzer.Cosmoteer.Resources;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career;

sealed class ResourceDeliveryMissionRules : GroupValidatable
{
    /// <summary>
    /// TimeLimit uses the Time validator rather than a bare number. DeliveryTypes hands each of its
    /// elements to DeliveryTypeRules.Instance.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "Metatype", ID<MissionMetatype>.Instance },
            { "TimeLimit", Time.Instance },
            { "SimultaneousMissionsPerStation", BasicType.Int },
            { "RewardMoneyPerSellPrice", BasicType.Float },
            { "DeliveryTypes", BasicType.Array(DeliveryTypeRules.Instance) },
        });

    /// <summary>
    /// This rounding applies to the reward money; the delivery type has its own separate rounding
    /// for quantity.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "RoundRewardMoneyToMultiple", BasicType.Int },
        });

    public static readonly ResourceDeliveryMissionRules Instance = new ResourceDeliveryMissionRules();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "ResourceDeliveryMission";

    /// <summary>
    /// Validates one DeliveryTypes element: which resource, as a ResourceRules ID, and how much, as
    /// a Range of integers rather than a single value.
    /// </summary>
    internal sealed class DeliveryTypeRules : GroupValidatable
    {
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
            new Dictionary<string, Validatable>
            {
                { "ResourceType", ID<ResourceRules>.Instance },
                { "Quantity", Range.Instance(BasicType.Int) },
            });

        /// <summary>
        /// RandomWeight is a float. RoundQuantityToMultiple is an integer, just like the
        /// mission-level money rounding.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
            new Dictionary<string, Validatable>
            {
                { "RandomWeight", BasicType.Float },
                { "RoundQuantityToMultiple", BasicType.Int },
            });

        public static readonly DeliveryTypeRules Instance = new DeliveryTypeRules();

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public override string Name => "DeliveryType";
    }
}
