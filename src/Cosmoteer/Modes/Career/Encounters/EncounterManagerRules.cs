/*
 * Declares the encounter manager group schema as one required table. It holds three float tuning
 * values, a SimulationGenerator for encounter triggers, and PossibleEncounters, an array whose
 * entries are each checked by EncounterRules. SectorTypeRules nests this group under its
 * EncounterRules key.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Encounters;

internal sealed class EncounterManagerRules : GroupValidatable {
    public static readonly EncounterManagerRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            ["MinTimeBetweenEncounters"] = BasicType.Float,
            ["TimeBeforeForcedRegenerate"] = BasicType.Float,
            ["TriggerRadius"] = BasicType.Float,
            ["EncounterTriggersGenerator"] = SimulationGenerator.Instance,
            ["PossibleEncounters"] = BasicType.Array(EncounterRules.Instance),
        }
    );
    public override string Name => "EncounterManager";
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
}
