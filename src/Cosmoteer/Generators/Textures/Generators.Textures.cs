/*
 * Declares schema rules for procedural texture and height-map generator definitions. Each class
 * maps node names to the Validatable that checks that node's value, split into required and
 * optional sets exposed through RequiredNodes and OptionalNodes. Abstract bases publish a
 * BaseOptional dictionary that concrete layers copy and extend, so a concrete layer's optional set
 * is the inherited keys plus its own. Each concrete rule is reached through a static Instance
 * singleton, and other rules refer to it by that instance, as HeightMapGenerator does with
 * HeightMapLayer.Instance for its Layers array. The tables are built once during static
 * initialization and cannot be changed afterwards.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Textures;

/// <summary>
/// Shared option table for decal-style height-map layers; concrete subclasses build their own
/// OptionalNodes on top of BaseOptional.
/// </summary>
internal abstract class BaseDecalsHeightMapLayer : HeightMapLayer.Leaf
{
    /// <summary>
    /// Copies the leaf's inherited optional entries, then adds the decal keys through the
    /// collection initializer, which calls Add. A key that already exists in
    /// HeightMapLayer.Leaf.BaseOptional makes Add throw ArgumentException, which surfaces as a
    /// TypeInitializationException the first time this type is used. The wrapping
    /// ReadOnlyDictionary holds the only reference to the copy, so the table cannot change after
    /// construction.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(HeightMapLayer.Leaf.BaseOptional)
    {
        { "Seed", BasicType.UInt },
        { "MinScale", Vector2.Instance },
        { "MaxScale", Vector2.Instance },
        { "Count", Range.Instance(BasicType.Int) },
        { "PerlinNoise", Halfling.Generator.PerlinNoise2D.Instance },
        { "EdgeEffects", PerlinNoiseEdgeEffects.Instance },
        { "Probabilities", BasicType.Array(ProbabilityPoint.Instance) },
        { "WrapX", BasicType.Bool },
        { "WrapY", BasicType.Bool },
        { "Tries", BasicType.Int },
    });

    /// <summary>
    /// Re-declared abstract so every concrete decal height-map layer has to supply its own optional
    /// table instead of inheriting the leaf's.
    /// </summary>
    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get;
    }

    /// <summary>
    /// Schema for one element of the Probabilities array: both Probability and Position must be
    /// present as floats. It is a separate type from BaseDecalsTextureLayer.ProbabilityPoint even
    /// though the two tables have the same keys, so changing one does not change the other.
    /// </summary>
    internal sealed class ProbabilityPoint : GroupValidatable
    {
        public static readonly ProbabilityPoint Instance = new();

        public override string Name => "ProbabilityPoint";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {
            { "Probability", BasicType.Float },
            { "Position", BasicType.Float },
        });
    }
}

/// <summary>
/// Texture counterpart of BaseDecalsHeightMapLayer with the same decal options plus
/// ReadClippingMaskProbability; it starts from TextureLayer.Leaf.BaseOptional instead of the
/// height-map leaf table.
/// </summary>
internal abstract class BaseDecalsTextureLayer : TextureLayer.Leaf
{
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(TextureLayer.Leaf.BaseOptional)
    {
        { "Seed", BasicType.UInt },
        { "MinScale", Vector2.Instance },
        { "MaxScale", Vector2.Instance },
        { "Count", Range.Instance(BasicType.Int) },
        { "PerlinNoise", Halfling.Generator.PerlinNoise2D.Instance },
        { "EdgeEffects", PerlinNoiseEdgeEffects.Instance },
        { "Probabilities", BasicType.Array(ProbabilityPoint.Instance) },
        { "WrapX", BasicType.Bool },
        { "WrapY", BasicType.Bool },
        { "ReadClippingMaskProbability", BasicType.Bool },
        { "Tries", BasicType.Int },
    });

    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get;
    }

    /// <summary>
    /// The name resolves inside this class first, so the Probabilities entry above uses this nested
    /// type rather than the height-map one.
    /// </summary>
    internal sealed class ProbabilityPoint : GroupValidatable
    {
        public static readonly ProbabilityPoint Instance = new();

        public override string Name => "ProbabilityPoint";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {
            { "Probability", BasicType.Float },
            { "Position", BasicType.Float },
        });
    }
}

/// <summary>
/// Base for normal-map style texture layers; it adds only HeightFactor to the leaf options.
/// </summary>
internal abstract class BaseNormalsTextureLayer : TextureLayer.Leaf
{
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(TextureLayer.Leaf.BaseOptional)
    {
        { "HeightFactor", BasicType.Float },
    });

    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get;
    }
}

/// <summary>
/// Base for layers that map a value onto a list of colors: Colors is required and holds ColorPoint
/// entries, and Interpolate takes a value from GameEnums.InterpolateMode.
/// </summary>
internal abstract class BaseValueMapTextureLayer : TextureLayer.Leaf
{
    /// <summary>
    /// Unlike BaseOptional, this table is not copied from a leaf table, so a subclass that returns
    /// it directly has Colors as its only required node.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequiredNodes = new(new Dictionary<string, Validatable>
    {
        { "Colors", BasicType.Array(ColorPoint.Instance) },
    });

    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(TextureLayer.Leaf.BaseOptional)
    {
        { "Interpolate", GameEnums.InterpolateMode },
    });

    internal sealed class ColorPoint : GroupValidatable
    {
        public static readonly ColorPoint Instance = new();

        public override string Name => "ColorPoint";

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {
            { "Color", Color.Instance },
            { "Position", BasicType.Float },
        });
    }

    /// <summary>
    /// Both node properties are re-declared abstract, so each concrete value-map layer chooses its
    /// own required and optional tables.
    /// </summary>
    protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes
    {
        get;
    }

    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get;
    }
}

/// <summary>
/// Concrete color-shift layer with no required nodes of its own; each shift option takes a float
/// Range.
/// </summary>
internal sealed class ColorShiftTextureLayer : TextureLayer.Leaf
{
    public static readonly ColorShiftTextureLayer Instance = new();

    public override string Name => "ColorShift";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(TextureLayer.Leaf.BaseOptional)
    {
        { "Seed", BasicType.UInt },
        { "HueShift", Range.Instance(BasicType.Float) },
        { "SatShift", Range.Instance(BasicType.Float) },
        { "ValShift", Range.Instance(BasicType.Float) },
        { "AlphaShift", Range.Instance(BasicType.Float) },
    });
}

/// <summary>
/// Decal texture layer: the BaseDecalsTextureLayer options plus per-decal Hue, Sat, Val and Alpha
/// ranges.
/// </summary>
internal sealed class DecalsTextureLayer : BaseDecalsTextureLayer
{
    public static readonly DecalsTextureLayer Instance = new();

    public override string Name => "Decals";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Reading BaseDecalsTextureLayer.BaseOptional forces that type's static initialization first,
    /// so the copy is always taken from a filled table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseDecalsTextureLayer.BaseOptional)
    {
        { "Hue", Range.Instance(BasicType.Float) },
        { "Sat", Range.Instance(BasicType.Float) },
        { "Val", Range.Instance(BasicType.Float) },
        { "Alpha", Range.Instance(BasicType.Float) },
    });
}

internal sealed class GradientTextureLayer : BaseValueMapTextureLayer
{
    public static readonly GradientTextureLayer Instance = new();

    public override string Name => "Gradient";

    /// <summary>
    /// Returns the shared base table itself rather than a copy, so Colors is the only required
    /// node.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequiredNodes;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseValueMapTextureLayer.BaseOptional)
    {
        { "GradientDirection", Direction.Instance },
        { "GradientScale", BasicType.Float },
    });
}

/// <summary>
/// Grid layer whose only options of its own are the integer line counts in each direction.
/// </summary>
internal sealed class GridTextureLayer : TextureLayer.Leaf
{
    public static readonly GridTextureLayer Instance = new();

    public override string Name => "Grid";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(TextureLayer.Leaf.BaseOptional)
    {
        { "VerticalLines", BasicType.Int },
        { "HorizontalLines", BasicType.Int },
    });
}

/// <summary>
/// Top-level generator schema: Layers is required, and each element is checked by
/// HeightMapLayer.Instance.
/// </summary>
internal sealed class HeightMapGenerator : GroupValidatable
{
    public static readonly HeightMapGenerator Instance = new();

    public override string Name => "HeightMapGenerator";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "Layers", BasicType.Array(HeightMapLayer.Instance) },
    });

    /// <summary>
    /// Built from an empty dictionary rather than a leaf table, so these three keys are the whole
    /// optional set.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        { "BaseValue", BasicType.Float },
        { "Name", BasicType.String },
        { "Enabled", BasicType.Bool },
    });
}
