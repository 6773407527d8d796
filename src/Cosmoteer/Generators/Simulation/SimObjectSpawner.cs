/*
 * Holds the option tables shared by the spawner subclasses, which copy BaseOptional and
 * BaseOptionalNullable into their own dictionaries and add type-specific keys. The abstract
 * overrides make each subclass supply those two tables. The SubSpawners entry validates each
 * element with SimSpawner.Instance, so spawner definitions nest recursively through the same type
 * dispatch.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Nebulas;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

internal abstract class SimObjectSpawner : SimSpawner.Leaf
{
    /// <summary>
    /// Non-nullable options. The count and distance modifiers take DynamicValueMode enum values,
    /// and Distance is a float range.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new Dictionary<string, Validatable>
    {
        ["MultiplyCount"] = GameEnums.DynamicValueMode,
        ["Distance"] = Range.Instance(BasicType.Float),
        ["SortByDistanceToSpawnPoint"] = BasicType.Bool,
        ["RootLocation"] = GameEnums.RootLocationMode,
        ["MultiplyDistance"] = GameEnums.DynamicValueMode,
        ["AddDistance"] = GameEnums.DynamicValueMode,
        ["SpawnsPerSlice"] = BasicType.Int,
        ["SpawnSlicePadding"] = BasicType.Float,
        ["SuppressLocationAssertions"] = BasicType.Bool,
        ["SynchronizeFactions"] = BasicType.Bool,
        ["SynchronizeAllegiance"] = BasicType.Bool
    }.AsReadOnly();

    /// <summary>
    /// Extends Leaf's Conditions and RandomWeight with placement constraints. Tag references such
    /// as Tags, RootLocationTag and the tag distance lists are validated as SimObjectSpawner IDs.
    /// Each distance list holds tuples of an ID and a float, and MinAngleFromTags pairs an ID with
    /// an Angle instead.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new Dictionary<string, Validatable>(SimSpawner.Leaf.BaseOptionalNullable)
    {
        ["Tags"] = BasicType.HashSet(ID<SimObjectSpawner>.Instance),
        ["SpawnChance"] = BasicType.Float,
        ["ForEachRootMax"] = BasicType.Int,
        ["Count"] = Range.Instance(BasicType.Float),
        ["Retries"] = BasicType.Int,
        ["RootLocationTag"] = ID<SimObjectSpawner>.Instance,
        ["RootLocationFarthestFromTag"] = ID<SimObjectSpawner>.Instance,
        ["MinDistanceFromSiblings"] = BasicType.Float,
        ["MinDistanceFromSiblingOrbits"] = BasicType.Float,
        ["MinAngleFromSiblings"] = Angle.Instance,
        ["MinDistanceFromCousins"] = BasicType.Float,
        ["MinDistanceFromCousinOrbits"] = BasicType.Float,
        ["MinAngleFromCousins"] = Angle.Instance,
        ["MinDistanceFromTags"] = BasicType.Array(BasicType.Tuple(ID<SimObjectSpawner>.Instance, BasicType.Float)),
        ["MaxDistanceFromTags"] = BasicType.Array(BasicType.Tuple(ID<SimObjectSpawner>.Instance, BasicType.Float)),
        ["MinDistanceFromTagOrbits"] = BasicType.Array(BasicType.Tuple(ID<SimObjectSpawner>.Instance, BasicType.Float)),
        ["MinAngleFromTags"] = BasicType.Array(BasicType.Tuple([ID<SimObjectSpawner>.Instance, Angle.Instance])),
        ["MaxDistanceFromNebulas"] = BasicType.Array(BasicType.Tuple(ID<NebulaTypeRules>.Instance, BasicType.Float)),
        ["MinDistanceFromNebulas"] = BasicType.Array(BasicType.Tuple(ID<NebulaTypeRules>.Instance, BasicType.Float)),
        ["Angle"] = Arc.Instance,
        ["SubSpawners"] = BasicType.Array(SimSpawner.Instance),
        ["RandomSubSpawnerCount"] = Range.Instance(BasicType.Int),
    }.AsReadOnly();

    /// <summary>
    /// Redeclared abstract so that a subclass must choose its own tables rather than inherit them
    /// silently; NoneSpawner does this by returning the base tables directly.
    /// </summary>
    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
}
