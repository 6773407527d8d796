/*
 * Validates a nebula spawner definition. It requires a nebula type ID and a float radius. It also
 * accepts the options shared through SimObjectSpawner, plus radius modifiers and Perlin-noise
 * shape settings. Each table is built once as a static read-only dictionary and exposed through an
 * overriding property, so every validation reads the same instance.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Nebulas;
using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

internal sealed class NebulaSpawner : SimObjectSpawner
{
    public static readonly NebulaSpawner Instance = new();

    public override string Name => "Nebula";

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new Dictionary<string, Validatable>
    {
        ["NebulaType"] = ID<NebulaTypeRules>.Instance,
        ["NebulaRadius"] = BasicType.Float
    }.AsReadOnly();
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Starts from a copy of BaseOptional and then adds the nebula-only keys. The indexer
    /// initializer overwrites, rather than throws on, a key already present in the copy.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(BaseOptional)
    {
        ["MultiplyNebulaRadius"] = GameEnums.DynamicValueMode,
        ["AddNebulaRadius"] = GameEnums.DynamicValueMode,
        ["UseIrregularSplatShape"] = BasicType.Bool,
        ["PerlinNoiseEdgeOffset"] = BasicType.Float,
        ["PerlinNoiseCenterOffset"] = BasicType.Float,
        ["UsePolarPerlinCoordinates"] = BasicType.Bool,
        ["MinPerlinNebulaTris"] = BasicType.Int
    }.AsReadOnly();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Built the same way over BaseOptionalNullable, so the inherited Conditions, RandomWeight,
    /// Tags and other shared entries stay accepted alongside these nebula fields.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new Dictionary<string, Validatable>(BaseOptionalNullable)
    {
        ["NebulaSplatTriCount"] = Range.Instance(BasicType.Int),
        ["MaxDistanceFromWorldOrigin"] = BasicType.Float,
        ["ContiguousPathCheckSearchIterations"] = BasicType.Int,
        ["OnlyReplaceNebulaTypes"] = BasicType.HashSet(ID<NebulaTypeRules>.Instance),
        ["DontReplaceNebulaTypes"] = BasicType.HashSet(ID<NebulaTypeRules>.Instance),
        ["PerlinNoise"] = PerlinNoise2D.Instance,
        ["PerlinNoiseRange"] = Range.Instance(BasicType.Float),
        ["PerlinNoiseEdgeOffsetExponent"] = BasicType.Float,
        ["PerlinNoiseCenterOffsetExponent"] = BasicType.Float
    }.AsReadOnly();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
