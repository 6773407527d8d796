/*
 * Declares the schema of a career sector type. The required entries are its ID, a name key, a
 * system generator and three nested groups for trade routes, resource delivery missions and
 * encounters. Spawn flags and background styles are optional and nullable. Encounters come in
 * through EncounterManagerRules, so each of a sector's possible encounters is in turn checked by
 * EncounterRules.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.BackGrounds;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Factions;
using ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Encounters;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.TradeRoutes;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Map;

internal sealed class SectorTypeRules : NullableGroupValidatable {
    public static readonly SectorTypeRules Instance = new();
    public override string Name => "SectorType";

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            ["ID"] = ID<SectorTypeRules>.Instance,
            ["NameKey"] = KeyString.Instance,
            ["SystemGenerator"] = SimulationGenerator.Instance,
            ["TradeRoutes"] = TradeRoutesRules.Instance,
            ["ResourceDeliveryMissions"] = ResourceDeliveryMissionRules.Instance,
            ["EncounterRules"] = EncounterManagerRules.Instance,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// SpawnFlags wraps ID&lt;SimSpawner.SpawnFlag&gt; in BasicType.HashSet, while BackgroundStyles
    /// wraps ID&lt;BackgroundStyleRules&gt; in BasicType.Array.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable> {
            ["SpawnFlags"] = BasicType.HashSet(ID<SimSpawner.SpawnFlag>.Instance),
            ["BackgroundStyles"] = BasicType.Array(ID<BackgroundStyleRules>.Instance),
        }
    );

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
