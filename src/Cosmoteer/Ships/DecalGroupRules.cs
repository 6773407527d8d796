/*
 * Describes one decal group entry for the GroupValidatable base: a fixed table of required child
 * names, each mapped to the validator for its value, plus a table with one optional name. Both
 * tables reach the base class through property overrides. ShipRoofRules uses the shared Instance
 * to check each element of its RoofDecalGroups array.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Paint;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;
using static ObjectText.Analyzer.BasicType;
using static ObjectText.Analyzer.GameEnums;
using static ObjectText.Analyzer.Range;

namespace ObjectText.Analyzer.Cosmoteer.Ships;

internal sealed class DecalGroupRules : GroupValidatable
{

    #region Required Nodes
    /// <summary>
    /// Indexer-style initializers mean a repeated key would silently keep the last validator
    /// instead of throwing.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>()
        {
            ["Folders"] = Array(AbsolutePath),
            ["NameKey"] = KeyString.Instance,
            ["Icon"] = Sprite.Instance,
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = _required;
    #endregion
    #region Optional Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _optional =
        new(new Dictionary<string, Validatable>()
        {
            ["IconTextKey"] = KeyString.Instance,
        });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; } =  _optional;
    #endregion

    public override string Name => "DecalGroup";

    public static readonly DecalGroupRules Instance = new();
    public DecalGroupRules() { }
}
