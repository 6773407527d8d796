/*
 * Lists the child nodes a ship blueprint group must contain, each paired with the validator for
 * its value, and hands them to the GroupValidatable base. No optional names are declared.
 * ShipRules uses its Instance for the Blueprints node.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Paint;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using ObjectText.Nodes;
using static ObjectText.Analyzer.BasicType;

namespace ObjectText.Analyzer.Cosmoteer.Ships;

internal sealed class ShipBlueprintRules : GroupValidatable
{
    #region Required Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>()
        {
            ["AtlasTextureParams"] = Rendering.AtlasTextureParams.Instance,
            ["Material"] = Material.Instance,
            ["InvalidMaterial"] = Material.Instance,
            ["ExternalWalls"] = Blueprints.ExternalBlueprintWallRules.Instance,
            ["DrawProhibitedZoneCategories"] = HashSet(ID<ProhibitCategory>.Instance),
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = _required;
    #endregion

    public override string Name => "ShipBlueprint";
    
    public static readonly ShipBlueprintRules Instance = new();
    public ShipBlueprintRules() { }
}
