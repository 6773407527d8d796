/*
 * Defines the node tables for an Oscillator. Angle and Interval are required and checked by the
 * plain Angle and Time validators rather than modifiable ones, three bools extend the inherited
 * optional table, and the nullable table is inherited unchanged.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class OscillatorRules : OperationalChainablePartComponentRules {
    public static readonly OscillatorRules Instance = new();

    /// <summary>
    /// This table starts empty rather than from a base copy, so Angle and Interval are the only
    /// required nodes.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            { "Angle", Angle.Instance },
            { "Interval", Time.Instance }
        }
    );

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "Interpolate", BasicType.Bool },
            { "ResetWhenOperational", BasicType.Bool },
            { "ResetWhenNonOperational", BasicType.Bool }
        }
    );

    public override string Name => "Oscillator";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
