/*
 * Defines the node tables for a FixedWeapon. The required nodes are the inherited BaseRequired
 * plus AutoTarget, the optional nodes are the inherited BaseOptional plus seven targeting and
 * coverage entries, and the nullable table is BaseOptionalNullable unchanged.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class FixedWeaponRules : WeaponRules {
    public static readonly FixedWeaponRules Instance = new();

    /// <summary>
    /// BaseRequired is copied before AutoTarget is added, so if BaseRequired already had an
    /// AutoTarget key, Add would throw when the type is first initialized.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>(BaseRequired) {
            { "AutoTarget", WeaponAutoTargetRules.Instance }
        }
    );

    /// <summary>
    /// The optional additions reuse validators from other areas, such as EffectFilter and
    /// CappedLine, rather than defining new ones here.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "TargetingArc", ModifiableAngle.Instance },
            { "TargetingRange", ModifiableFloat.Instance },
            { "AllowFireInFogOfWar", BasicType.Bool },
            { "ChainFireToggleComponent", ID<PartComponentRules>.Instance },
            { "TargetSearchInterval", Time.Instance },
            { "AutoExplicitTargetPartsFilter", EffectFilter.Instance },
            { "CoverageLine", CappedLine.Instance }
        }
    );

    public override string Name => "FixedWeapon";
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
