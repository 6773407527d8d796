/*
 * Names the five child nodes a ship redprint group must have: its materials, the repair indicator
 * atlas parameters and the two indicator sprites, each checked by its paired validator. ShipRules
 * validates Redprints with this Instance.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships;

internal sealed class ShipRedprintRules : GroupValidatable
{
    #region Required Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>()
        {
            ["Material"] = Material.Instance,
            ["RepairIndicatorAtlasTextureParams"] = Rendering.AtlasTextureParams.Instance,
            ["IndicatorsMaterial"] = Material.Instance,
            ["RepairIndicatorSprite"] = AtlasSprite.Instance,
            ["RepairingIndicatorSprite"] = AtlasSprite.Instance,
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = _required;
    #endregion

    public override string Name => "ShipRedprint";

    public static readonly ShipRedprintRules Instance = new();
    public ShipRedprintRules() { }
}
