/*
 * Validates one resource loadout entry, as used by ShipSpawner's ResourceLoadout array. A
 * ResourceType ID naming a resource rule is required, while a float RandomWeight and an integer
 * Quantity range may be given or left null.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Resources;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

internal sealed class ResourceTypeLoadoutRules : NullableGroupValidatable
{
    public static readonly ResourceTypeLoadoutRules Instance = new();
    
    public override string Name => "ResourceTypeLoadout";

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new Dictionary<string, Validatable>
    {
        ["ResourceType"] = ID<ResourceRules>.Instance
    }.AsReadOnly();
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Unlike the spawner tables, this one is not built from a shared base dictionary, so it holds
    /// only these two keys.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new Dictionary<string, Validatable>
    {
        ["RandomWeight"] = BasicType.Float,
        ["Quantity"] = Range.Instance(BasicType.Int),
    }.AsReadOnly();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
