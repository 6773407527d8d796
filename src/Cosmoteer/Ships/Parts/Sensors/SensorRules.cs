/*
 * Declares the Sensor part component schema: two required nodes, SightRadius and RadarRadius, each
 * checked by ModifiableFloat, plus the inherited base optional nodes unchanged.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Sensors;

internal sealed class SensorRules : OperationalPartComponentRules
{
    public static readonly SensorRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "SightRadius", ModifiableFloat.Instance },
            { "RadarRadius", ModifiableFloat.Instance }
        });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Sensor adds no optional nodes of its own, so the inherited base set is returned as is rather
    /// than copied into a new dictionary.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    public override string Name => "Sensor";
}
