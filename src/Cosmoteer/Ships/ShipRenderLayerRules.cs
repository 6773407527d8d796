/*
 * Validates one ship render layer, which has three required children: a unique bucket number, a
 * render stage enum and atlas texture parameters. It may also carry optional materials, draw flags
 * and an inflate factor. ShipRules keys its RenderLayers dictionary with ID<ShipRenderLayerRules>
 * and checks each value with this Instance.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using static ObjectText.Analyzer.BasicType;

namespace ObjectText.Analyzer.Cosmoteer.Ships;

internal sealed class ShipRenderLayerRules : GroupValidatable
{
    #region Required Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>()
        {
            ["UniqueBucket"] = Int,
            ["RenderStage"] = GameEnums.ShipRenderStage,
            ["AtlasTextureParams"] = Rendering.AtlasTextureParams.Instance,
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = _required;
    #endregion
    #region Optional Nodes
    /// <summary>
    /// All six material slots are optional and share the Material validator, alongside boolean draw
    /// flags and the float Inflate.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional =
        new(new Dictionary<string, Validatable>()
        {
            ["Material"] = Material.Instance,
            ["StencilMaterial"] = Material.Instance,
            ["DiffuseMaterial"] = Material.Instance,
            ["NormalsMaterial"] = Material.Instance,
            ["LightMaterial"] = Material.Instance,
            ["GhostMaterial"] = Material.Instance,
            ["DrawForLocalPlayerOnly"] = Bool,
            ["DrawWithFancyLightingOnly"] = Bool,
            ["IsRoof"] = Bool,
            ["IsIndicators"] = Bool,
            ["Inflate"] = Float,
            ["HasNormals"] = Bool,
        });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; } =  _optional;
    #endregion

    public override string Name => "ShipRenderLayer";

    /// <summary>
    /// Declared after both static tables, so they are already set when this instance copies them
    /// into its properties.
    /// </summary>
    public static readonly ShipRenderLayerRules Instance = new();
    public ShipRenderLayerRules() { }
}
