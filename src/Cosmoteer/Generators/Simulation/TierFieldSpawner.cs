/*
 * Validates a TierField spawner, which accepts only the optional and nullable nodes that the
 * SimObjectSpawner base maps provide.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

internal sealed class TierFieldSpawner : SimObjectSpawner
{
    public static readonly TierFieldSpawner Instance = new();

    /// <summary>
    /// This literal, not the class name, is the name this validator reports.
    /// </summary>
    public override string Name => "TierField";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
