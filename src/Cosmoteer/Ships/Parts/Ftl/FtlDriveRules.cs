/*
 * Declares the FtlDrive component schema on the operational, non-chainable base. It requires a
 * spin-down duration and a jump distance range. Optional keys link to power and fuel storage
 * components and set a jump efficiency. Four more optional keys hold media effect groups for
 * jumping out and in, with and without a gate. No optional-nullable table is overridden.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Ftl;

internal sealed class FtlDriveRules : OperationalPartComponentRules
{
    public static readonly FtlDriveRules Instance = new();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    
    public override string Name => "FtlDrive";

    /// <summary>
    /// Both keys form a fresh table with no base entries; the distance range is validated as a
    /// range whose ends are floats.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            ["SpinDownDuration"]          = BasicType.Float,
            ["JumpEfficiencyDistanceRange"] = Range.Instance(BasicType.Float),
        });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            ["PowerStorage"]          = ID<PartComponentRules>.Instance,
            ["FuelStorage"]           = ID<PartComponentRules>.Instance,
            ["JumpEfficiency"]        = BasicType.Float,
            ["JumpOutMediaEffects"]   = MultiMediaEffectRules.Instance,
            ["JumpOutGateMediaEffects"] = MultiMediaEffectRules.Instance,
            ["JumpInMediaEffects"]    = MultiMediaEffectRules.Instance,
            ["JumpInGateMediaEffects"] = MultiMediaEffectRules.Instance,
        });
}
