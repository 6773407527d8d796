/*
 * Validates a ship's roof group through NullableAlternativeGroupValidatable, which receives three
 * tables. Required names cover fade times, texture and decal sizing, color ranges and default
 * colors. Optional nullable names cover texture folders, decal groups, and the decal size and
 * upgrade dictionaries. A third table holds alternative name pairs. Decal groups are checked
 * element by element with DecalGroupRules, both default roof texture names take RoofTexture IDs,
 * and ShipRules uses Instance for Roofs.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Paint;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using static ObjectText.Analyzer.BasicType;
using static ObjectText.Analyzer.GameEnums;
using static ObjectText.Analyzer.Range;

namespace ObjectText.Analyzer.Cosmoteer.Ships;

internal sealed class ShipRoofRules : NullableAlternativeGroupValidatable
{
    #region Required Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>()
        {
            ["RoofFadeInDuration"] = Float,
            ["RoofFadeOutDuration"] = Float,
            ["RoofTextureSizePerTile"] = Vector2.Instance,
            ["DecalsShader"] = Shader.Instance,
            ["DecalsAtlasParams"] = Rendering.AtlasTextureParams.Instance,
            ["DecalSizePerTile"] = IntVector2.Instance,
            ["BaseColorSRange"] = Range.Instance(Float),
            ["BaseColorVRange"] = Range.Instance(Float),
            ["BaseTextureARange"] = Range.Instance(Float),
            ["DecalsSRange"] = Range.Instance(Float),
            ["DecalsVRange"] = Range.Instance(Float),
            ["DefaultBaseColor"] = Color.Instance,
            ["DefaultDecalsColors"] = Array(Color.Instance),
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = _required;
    #endregion
    #region Optional Nullable Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
        new(new Dictionary<string, Validatable>()
        {
            ["RoofTexturesFolders"] = Array(AbsolutePath),
            ["RoofDecalGroups"] = Array(DecalGroupRules.Instance),
            ["RoofDecalDefaultSizes"] = 
                Dictionary(ID<Decal>.Instance, IntVector2.Instance, "Key", "Value"),
            ["RoofDecalUpgrades"] =
                Dictionary(ID<Decal>.Instance, Decal.Instance, "Old", "New"),
        });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; } = _optionalNullable;
    #endregion
    #region Optional Nullable Alternative Pairs
    /// <summary>
    /// Names and Instances are parallel arrays. DefaultRoofTextureID sits beside the first
    /// validator and DefaultRoofTexture beside the second, and both validators are
    /// ID&lt;RoofTexture&gt;.
    /// </summary>
    private static readonly (string[] Names, Validatable[] Instances)[] _optionalNullableAlternative =
    [
        (
            [ "DefaultRoofTextureID", "DefaultRoofTexture" ],
            [ ID<RoofTexture>.Instance, ID<RoofTexture>.Instance ]
        ),
    ];

    protected override (string[], Validatable[])[] OptionalNullableAlternativePairs { get; } =
        _optionalNullableAlternative;
    #endregion

    public override string Name => "ShipRoof";

    public static readonly ShipRoofRules Instance = new();
    public ShipRoofRules() { }
}
