/*
 * Declares the schema of one possible encounter, used as the element validator of
 * PossibleEncounters in EncounterManagerRules. An ID and an EncounterGenerator are required, and
 * two floats are optional. A weight, spawn conditions, a reputation faction and three float ranges
 * are optional and nullable.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Factions;
using ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Encounters;

internal sealed class EncounterRules : NullableGroupValidatable {
    public static readonly EncounterRules Instance = new();
    public override string Name => "Encounter";

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            ["ID"] = ID<EncounterRules>.Instance,
            ["EncounterGenerator"] = SimulationGenerator.Instance,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// RequiredReputation sits in the optional table while RequiredReputationFaction sits in the
    /// optional nullable one. No entry here ties one to the other.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable> {
            ["MinOtherTriggersBeforeReTrigger"] = BasicType.Float,
            ["RequiredReputation"] = BasicType.Float,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// Each Range.Instance call takes BasicType.Float as its bound type. Conditions reuses the
    /// nested SimSpawner.SpawnConditions validator.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable> {
            ["RandomWeight"] = BasicType.Float,
            ["Conditions"] = SimSpawner.SpawnConditions.Instance,
            ["RequiredReputationFaction"] = ID<FactionRules>.Instance,
            ["RandomSightRadiusRatio"] = Range.Instance(BasicType.Float),
            ["RandomRadarRadiusRatio"] = Range.Instance(BasicType.Float),
            ["RandomAddedDistanceFromPlayer"] = Range.Instance(BasicType.Float),
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
