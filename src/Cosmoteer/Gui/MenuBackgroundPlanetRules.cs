/*
 * Declares the schema for a menu background planet in three fixed tables. DoodadID is required;
 * Seed, Location and Rotation are optional; Scale is optional and nullable. The tables are built
 * once in static initializers and shared through the single Instance, which MenuBackgroundRules
 * uses for its Planet node.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

namespace ObjectText.Analyzer.Cosmoteer.Gui;

internal sealed class MenuBackgroundPlanetRules : NullableGroupValidatable {
    public static readonly MenuBackgroundPlanetRules Instance = new();
    public override string Name => "MenuBackgroundPlanet";

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            ["DoodadID"] = ID<DoodadRules>.Instance,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Entries are indexer assignments, so a repeated key would replace the earlier entry rather
    /// than throw.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable> {
            ["Seed"] = BasicType.UInt,
            ["Location"] = Vector2.Instance,
            ["Rotation"] = Direction.Instance,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable> {
            ["Scale"] = BasicType.Float,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
