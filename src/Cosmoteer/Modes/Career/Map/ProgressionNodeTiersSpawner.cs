/*
 * Declares the node schema for the ProgressionNodeTiers galaxy spawner, which requires a
 * DesiredTierDeltas array and an integer MaxLowTier, and accepts four more integer tier bounds.
 * Its optional table starts from the inherited BaseOptional entries and adds those four. Each
 * array element goes through the nested DesiredTierDeltaRules group, which requires an integer
 * delta and a priority and allows a spread, a source tier range and a preferred connection count.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Map;

internal sealed class ProgressionNodeTiersSpawner : GalaxySpawner.Leaf
{
    public override string Name => "ProgressionNodeTiers";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        { "DesiredTierDeltas", BasicType.Array(DesiredTierDeltaRules.Instance) },
        { "MaxLowTier", BasicType.Int },
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    /// <summary>
    /// BaseOptional is copied first, so the collection initializer's Add calls throw
    /// ArgumentException if any of these four keys is already there. That exception fails this
    /// class's static initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        { "MinLowTier", BasicType.Int },
        { "MaxHighTier", BasicType.Int },
        { "MinChangeableLowTier", BasicType.Int },
        { "MaxChangeableLowTier", BasicType.Int }
    });

    public static readonly ProgressionNodeTiersSpawner Instance = new();

    // ProgressionNodeTierRules
    internal sealed class DesiredTierDeltaRules : GroupValidatable
    {
        public override string Name => "DesiredTierDelta";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
        {
            { "SourceLowTierDelta", BasicType.Int },
            { "Priority", BasicType.Int }
        });

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
        {
            { "HighTierSpread", BasicType.Int },
            { "SourceLowTierRange", Range.Instance(BasicType.Int) },
            { "PreferredAvailableConnections", BasicType.Int }
        });

        public static readonly DesiredTierDeltaRules Instance = new();
    }
}
