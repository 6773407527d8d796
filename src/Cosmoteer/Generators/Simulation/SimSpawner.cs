/*
 * Validates a spawner entry by dispatching on its type name to one of the concrete spawner
 * validators. It also defines what those validators share: spawn conditions, the Leaf base class
 * and the SpawnFlag ID marker. NebulaSpawner, ShipSpawner and NoneSpawner derive from Leaf through
 * SimObjectSpawner, whose SubSpawners array points back to SimSpawner.Instance, so nested spawners
 * pass through this same dispatch.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Map;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

internal sealed class SimSpawner : TypeValidatable
{
    public static readonly SimSpawner Instance = new();

    public override string Name => "SimSpawner";

    /// <summary>
    /// Keys use StringComparer.OrdinalIgnoreCase, so "ships" or "SHIPS" selects ShipSpawner just as
    /// "Ships" does. The Nebula, Ships and None keys equal those spawners' Name values.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
    {
        ["Mission"] = MissionSpawner.Instance,
        ["Doodads"] = DoodadSpawner.Instance,
        ["FtlGates"] = FtlGateSpawner.Instance,
        ["Nebula"] = NebulaSpawner.Instance,
        ["Ships"] = ShipSpawner.Instance,
        ["None"] = NoneSpawner.Instance,
        ["SpawnPoint"] = SpawnPointSpawner.Instance,
        ["TierField"] = TierFieldSpawner.Instance
    }.AsReadOnly();
    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    /// <summary>
    /// Passes "Type" to the TypeValidatable base as the name of the node that holds the spawner
    /// type.
    /// </summary>
    public SimSpawner() : base("Type") {}

    /// <summary>
    /// Validates a leaf spawner's Conditions block: a float RequiredFame plus optional sector-type
    /// and spawn-flag sets and integer tier bounds.
    /// </summary>
    internal sealed class SpawnConditions : NullableGroupValidatable
    {
        public static readonly SpawnConditions Instance = new();

        public override string Name => "SpawnConditions";

        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>
        {
            ["RequiredFame"] = BasicType.Float
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new Dictionary<string, Validatable>
        {
            ["OnlySectorTypes"] = BasicType.HashSet(ID<SectorTypeRules>.Instance),
            ["ExcludeSectorTypes"] = BasicType.HashSet(ID<SectorTypeRules>.Instance),
            ["RequireSpawnFlags"] = BasicType.HashSet(ID<SpawnFlag>.Instance),
            ["ProhibitSpawnFlags"] = BasicType.HashSet(ID<SpawnFlag>.Instance),
            ["IsInitNode"] = BasicType.Bool,
            ["ParentIndex"] = Range.Instance(BasicType.Int),
            ["MinNodeTier"] = BasicType.Int,
            ["MaxNodeTier"] = BasicType.Int,
            ["MinParentFieldTier"] = BasicType.Int,
            ["MaxParentFieldTier"] = BasicType.Int
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    }

    /// <summary>
    /// Base for concrete spawners. It fixes the Conditions and RandomWeight entries that subclasses
    /// copy, and its abstract override makes each subclass provide its own nullable table.
    /// </summary>
    internal abstract class Leaf : NullableAlternativeGroupValidatable
    {
        protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new Dictionary<string, Validatable>()
        {
            ["Conditions"] = SpawnConditions.Instance,
            ["RandomWeight"] = BasicType.Float
        }.AsReadOnly();

        protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
    }

    /// <summary>
    /// Has only a private constructor and no members, so it is never instantiated; it serves only
    /// as the type argument of ID&lt;SpawnFlag&gt; in the spawn-flag sets.
    /// </summary>
    internal sealed class SpawnFlag
    {
        private SpawnFlag() {}
    }
}
