/*
 * Validates one entry of a ship's VitalCategories, requiring both a part category ID and a warning
 * key string; no optional names are declared.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships;

internal sealed class VitalCategoryInfo : GroupValidatable
{
    #region Required Nodes
    /// <summary>
    /// Lookups in this table are case-sensitive, so Category and WarningKey must match exactly as
    /// spelled.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>()
        {
            ["Category"] = ID<PartCategory>.Instance,
            ["WarningKey"] = KeyString.Instance,
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = _required;
    #endregion
    
    public override string Name => "VitalCategoryInfo";

    public static readonly VitalCategoryInfo Instance = new();
    public VitalCategoryInfo() { }
}
