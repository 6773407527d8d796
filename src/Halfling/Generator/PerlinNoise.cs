/*
 * Declares group validators for one-, two- and three-dimensional Perlin noise settings. All three
 * accept the same optional keys, and every key may be left out. They differ only in GridSize and
 * Repeat: a float and an int in 1D, Vector2 and IntVector2 in 2D, and Vector3 and IntVector3 in
 * 3D.
 */
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Generator;

sealed class PerlinNoise1D : GroupValidatable
{
    /// <summary>
    /// Seed must be unsigned, and ClampOutput is a range of floats. The other output shaping keys
    /// are plain floats.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        { "Seed", BasicType.UInt },
        { "GridSize", BasicType.Float },
        { "Repeat", BasicType.Int },
        { "Octaves", BasicType.Int },
        { "Persistence", BasicType.Float },
        { "OutputExponent", BasicType.Float },
        { "OutputScale", BasicType.Float },
        { "OutputShift", BasicType.Float },
        { "ClampOutput", Range.Instance(BasicType.Float) },
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "PerlinNoise1D";

    public static readonly PerlinNoise1D Instance = new();
}

sealed class PerlinNoise2D : GroupValidatable
{
    /// <summary>
    /// GridSize and Repeat take 2D vectors here, a float vector and an int vector respectively.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        { "Seed", BasicType.UInt },
        { "GridSize", Vector2.Instance },
        { "Repeat", IntVector2.Instance },
        { "Octaves", BasicType.Int },
        { "Persistence", BasicType.Float },
        { "OutputExponent", BasicType.Float },
        { "OutputScale", BasicType.Float },
        { "OutputShift", BasicType.Float },
        { "ClampOutput", Range.Instance(BasicType.Float) },
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "PerlinNoise2D";

    public static readonly PerlinNoise2D Instance = new();
}

sealed class PerlinNoise3D : GroupValidatable
{
    /// <summary>
    /// GridSize and Repeat take 3D vectors here, a float vector and an int vector respectively.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        { "Seed", BasicType.UInt },
        { "GridSize", Vector3.Instance },
        { "Repeat", IntVector3.Instance },
        { "Octaves", BasicType.Int },
        { "Persistence", BasicType.Float },
        { "OutputExponent", BasicType.Float },
        { "OutputScale", BasicType.Float },
        { "OutputShift", BasicType.Float },
        { "ClampOutput", Range.Instance(BasicType.Float) },
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "PerlinNoise3D";

    public static readonly PerlinNoise3D Instance = new();
}
