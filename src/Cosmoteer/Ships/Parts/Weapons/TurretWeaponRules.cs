/*
 * TurretWeapon schema built on WeaponRules. The required nodes copy the weapon base FireInterval
 * and add three ModifiableAngle nodes plus AutoTargets, an array of WeaponAutoTargetRules groups.
 * The optional nodes copy the weapon base options and add targeting, arc display, search rate and
 * aiming entries. The nullable optional nodes are the weapon base set unchanged.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class TurretWeaponRules : WeaponRules
{
    public static readonly TurretWeaponRules Instance = new();

    public override string Name => "TurretWeapon";

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>(BaseRequired)
        {
            { "FiringArc", ModifiableAngle.Instance },
            { "RotateSpeed", ModifiableAngle.Instance },
            { "FireThresholdAngle", ModifiableAngle.Instance },
            { "AutoTargets", BasicType.Array(WeaponAutoTargetRules.Instance) }
        });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// BaseOptional here is WeaponRules.BaseOptional, which already contains the chainable base
    /// options, so both layers reach the turret.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "TargetingRange", ModifiableFloat.Instance },
            { "TargetingArc", ModifiableAngle.Instance },
            { "ValidRange", ModifiableFloat.Instance },
            { "ValidArc", ModifiableAngle.Instance },
            { "ReturnToCenter", BasicType.Bool },
            { "AllowFireWithBlockedLOS", BasicType.Bool },
            { "AllowFireInFogOfWar", BasicType.Bool },
            { "BlueprintArcSprite", Sprite.Instance },
            { "BlueprintArcRadius", BasicType.Float },
            { "BlueprintArcSpriteSegments", BasicType.Int },
            { "CoverageSectorArc", CircleRenderer.Instance },
            { "TargetSearchesPerSecond", ModifiableFloat.Instance },
            { "InstantSearchesAfterTargetLost", BasicType.Int },
            { "TargetChecksPerSearch", ModifiableInt.Instance },
            { "HoldTargetWhileFiring", Time.Instance },
            { "HoldTargetAfterCancel", Time.Instance },
            { "AllowRotationToggle", Data.ID<PartComponentRules>.Instance },
            { "ResetRotationIfNotAllowed", BasicType.Bool },
            { "TargetPathThickness", BasicType.Float },
            { "AutoTargetCrewSafetyDist", BasicType.Float },
            { "PreventOverlappingTargets", BasicType.Bool },
            { "AimIncludesEmitterOffset", BasicType.Bool },
            { "AllowAimAtProhibitedTarget", BasicType.Bool }
        });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// The qualifier selects the weapon-level set, which hides the chainable base set of the same
    /// name.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes =>
        WeaponRules.BaseOptionalNullable;
}
