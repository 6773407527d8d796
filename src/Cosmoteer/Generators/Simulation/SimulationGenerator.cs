/*
 * Validates the root simulation generator group. Its only required node, Spawners, is an array
 * whose entries are each checked through SimSpawner's type dispatch.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

internal sealed class SimulationGenerator : GroupValidatable
{
    public static readonly SimulationGenerator Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new Dictionary<string, Validatable>
    {
        ["Spawners"] = BasicType.Array(SimSpawner.Instance)
    }.AsReadOnly();
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "SimulationGenerator";
}
