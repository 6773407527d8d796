/*
 * Abstract base schema shared by weapon components. It defines three protected sets that
 * subclasses copy and extend. The required set holds only FireInterval. The optional set copies
 * the chainable base options and adds resource check, firepower rating, explicit target, direct
 * control, line of sight and ship-relative targeting flags. The nullable optional set copies the
 * chainable base nullable set and adds toggle references, category sets, effect filters and
 * targeting visual overrides. The three node properties are redeclared abstract, so each concrete
 * weapon must supply all three sets.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Bullets.Targeting;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal abstract class WeaponRules : OperationalChainablePartComponentRules
{
    /// <summary>
    /// FireInterval is the only entry here; subclasses such as TurretWeaponRules copy this set and
    /// add their own required nodes.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>()
    {
        { "FireInterval", ModifiableTime.Instance }
    });

    /// <summary>
    /// This field is named like the parent's field, so it hides it: derived weapons that write
    /// BaseOptional get this set, and the parent's set is reached here only through the qualified
    /// name. A key present in both sets would make Add throw when the type is initialized.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptional)
    {
        { "ResourceCheckEmitters", BasicType.Array(Data.ID<PartComponentRules>.Instance) },
        { "ResourceCheckRequiresAllEmitters", BasicType.Bool },
        { "AIFirepowerRating", ModifiableFloat.Instance },
        { "CanBeGivenExplicitTarget", BasicType.Bool },
        { "AllowShipWideExplicitTargets", BasicType.Bool },
        { "ShowExplicitTarget", BasicType.Bool },
        { "ShowTargetButtons", BasicType.Bool },
        { "AllowDirectControl", BasicType.Bool },
        { "CanSalvage", BasicType.Bool },
        { "IsDefensiveOnly", BasicType.Bool },
        { "IncludeInFirepowerEstimation", BasicType.Bool },
        { "AlwaysShowCoverage", BasicType.Bool },
        { "IgnoreFriendlyShipLowLOSChecks", BasicType.Bool },
        { "IgnoreFriendlyShipHighLOSChecks", BasicType.Bool },
        { "IgnoreFriendlyStructureLOSChecks", BasicType.Bool },
        { "IgnoreJunkLOSChecks", BasicType.Bool },
        { "AllowEnemyStructureAutoTargeting", BasicType.Bool },
        { "ProhibitShipRelativePointTargets", BasicType.Bool },
        { "SuppressShipWideExplicitTargetsWhenTargetingShipRelativePoints", BasicType.Bool },
        { "SuppressDirectControlWhenTargetingShipRelativePoints", BasicType.Bool },
        { "SuppressFirepowerEstimationWhenTargetingShipRelativePoints", BasicType.Bool },
        { "SuppressFirepowerEstimationWhenNotTargetingShipRelativePoints", BasicType.Bool },
        { "SaveShipRelativeTargets", BasicType.Bool },
        { "ToggleOnMode", GameEnums.WeaponToggleOnMode }
    });

    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptionalNullable)
    {
        { "FirePermissionToggle", Data.ID<PartComponentRules>.Instance },
        { "TargetingEmitter", Data.ID<PartComponentRules>.Instance },
        { "AddAIFirepowerRatingsWhenTargetedByPartCategories", BasicType.HashSet(Data.ID<PartCategory>.Instance) },
        { "AllowShipWideExplicitTargetsToggle", Data.ID<PartComponentRules>.Instance },
        { "AllowDirectControlToggle", Data.ID<PartComponentRules>.Instance },
        { "DefaultDirectControlBinding", BasicType.Int },
        { "EstimateFirepowerToggle", Data.ID<PartComponentRules>.Instance },
        { "AutoFireToggle", Data.ID<PartComponentRules>.Instance },
        { "ProhibitTargetPartsFilter", EffectFilter.Instance },
        { "SuppressShipWideExplicitTargetsWhenTargetingPartsFilter", EffectFilter.Instance },
        { "SuppressDirectControlWhenTargetingPartsFilter", EffectFilter.Instance },
        { "SuppressFirepowerEstimationWhenTargetingPartsFilter", EffectFilter.Instance },
        { "SaveSelfTargetPartCategories", BasicType.HashSet(Data.ID<PartCategory>.Instance) },
        { "OverrideTargetNineSlice", NineSlice.Instance },
        { "OverrideTargetCircle", CircleRenderer.Instance },
        { "OverrideTargetLine", CappedLine.Instance },
        { "OverrideReticleSprite", Sprite.Instance }
    });

    /// <summary>
    /// Declaring these as abstract override drops any inherited implementation, so every concrete
    /// subclass has to implement all three.
    /// </summary>
    protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }
    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
}
