/*
 * Validates a SpawnPoint spawner, which accepts only the optional and nullable nodes that the
 * SimObjectSpawner base maps provide.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

internal sealed class SpawnPointSpawner : SimObjectSpawner
{
    public static readonly SpawnPointSpawner Instance = new();

    /// <summary>
    /// This literal, rather than nameof, is the name this validator reports.
    /// </summary>
    public override string Name => "SpawnPoint";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
