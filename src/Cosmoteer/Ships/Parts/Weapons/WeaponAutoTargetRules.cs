/*
 * Schema for one element of a turret's AutoTargets array: a required TargetType checked against
 * GameEnums.WeaponTargetType, plus optional bullet target categories, a toggle reference and two
 * flags.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class WeaponAutoTargetRules : GroupValidatable
{
    public static readonly WeaponAutoTargetRules Instance = new();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "TargetType", GameEnums.WeaponTargetType }
        });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    /// <summary>
    /// This dictionary starts empty rather than copying a base set, so only these four names are
    /// optional for a target entry.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>
        {
            { "BulletTargetCategories", BasicType.Array(Data.ID<Bullets.Targeting.BulletTargetableRules>.Instance) },
            { "Toggle", Data.ID<PartComponentRules>.Instance },
            { "Overridable", BasicType.Bool },
            { "EnableInDirectControlMode", BasicType.Bool }
        });

    public override string Name => "WeaponAutoTarget";
}
