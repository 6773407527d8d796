/*
 * Defines the node tables for a RailgunProjectile. Start and end speeds are required modifiable
 * floats, four start and end offsets and an Interpolate bool extend the inherited optional table,
 * and the nullable table is inherited unchanged.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class RailgunProjectileRules : OperationalChainablePartComponentRules {
    /// <summary>
    /// Instance is created before _required and _optional are assigned. The overriding getters read
    /// the fields when called, so they see the tables once type initialization has finished.
    /// </summary>
    public static readonly RailgunProjectileRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            { "SpeedStart", ModifiableFloat.Instance },
            { "SpeedEnd", ModifiableFloat.Instance }
        }
    );

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "XStartOffset", ModifiableFloat.Instance },
            { "YStartOffset", ModifiableFloat.Instance },
            { "XEndOffset", ModifiableFloat.Instance },
            { "YEndOffset", ModifiableFloat.Instance },
            { "Interpolate", BasicType.Bool }
        }
    );

    public override string Name => "RailgunProjectile";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
