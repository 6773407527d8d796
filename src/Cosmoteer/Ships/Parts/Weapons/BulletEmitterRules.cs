/*
 * Defines the node tables for a BulletEmitter: a required Bullet node checked by BulletRules, plus
 * optional and nullable tables, each copied from the EmitterRules base tables and then extended.
 * All three are static and read-only, and the overriding properties return them to the shared
 * Instance, which is declared after them so they are already set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Bullets;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class BulletEmitterRules : EmitterRules {
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            { "Bullet", BulletRules.Instance }
        }
    );

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "TargetLeadPrediction", BasicType.Bool },
            { "Spread", Range.Instance(ModifiableAngle.Instance) },
            { "EvenSpread", BasicType.Bool },
            { "AntiPhasingRaycastIgnoreLowCollisions", BasicType.Bool },
            { "EvenPelletSpread", BasicType.Bool },
            { "TriggerValueIsShotOffsetTime", BasicType.Bool }
        }
    );

    /// <summary>
    /// AntiPhasingRaycastDistance and PelletSpread go into the nullable table here, while
    /// BeamEmitterRules puts AntiPhasingRaycastDistance in its optional table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable>(BaseOptionalNullable) {
            { "AntiPhasingRaycastDistance", BasicType.Float },
            { "PelletSpread", Range.Instance(ModifiableAngle.Instance) }
        }
    );

    public static readonly BulletEmitterRules Instance = new();

    public override string Name => "BulletEmitter";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
