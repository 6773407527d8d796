/*
 * Validates the "None" spawner type, which adds no entries of its own and reuses the shared
 * optional tables from SimObjectSpawner unchanged.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

internal sealed class NoneSpawner : SimObjectSpawner
{
    public static readonly NoneSpawner Instance = new();

    public override string Name => "None";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
