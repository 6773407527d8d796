/*
 * Defines the node tables that ship commands share: thirteen required movement, avoidance and
 * weapon-coverage settings, and two optional sound effects. Subclasses copy BaseRequired and
 * BaseOptional into new dictionaries and add their own keys, so these two tables stay the common
 * base.
 */
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Halfling.Audio;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal class BaseCommandRules : GroupValidatable
{
    /// <summary>
    /// Each key names a child node and maps to the validator for its value. The ReadOnlyDictionary
    /// wrapper is the only holder of the inner dictionary, so the set stays fixed after type
    /// initialization.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>() { { "ThrusterSRFFactors", Vector3.Instance }, { "ThrusterSRFStrafeFactors", Vector3.Instance }, { "AvoidRadiusBuffer", BasicType.Float }, { "AvoidSlowdownAroundRadiusFactor", BasicType.Float }, { "AvoidSlowdownAroundRadiusAngleRange", Range.Instance(Angle.Instance) }, { "AvoidModeVelocityFactorThreshold", BasicType.Float }, { "AvoidanceMergeSpeedThreshold", BasicType.Float }, { "RepulseRadiusBufferMult", BasicType.Float }, { "AvoidInsignificantMassFactor", BasicType.Float }, { "AvoidableDoodadTags", BasicType.HashSet(Data.ID<Generators.Simulation.SimObjectSpawner>.Instance) }, { "IgnoreCollisionTimeThreshold", BasicType.Float }, { "WeaponOutOfCoverageColorFactor", Color.Instance }, { "WeaponCoverageFadeInDuration", Time.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>() { { "IssueSound", ISoundEffect.Instance }, { "ReplaceSound", ISoundEffect.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    public override string Name => "BaseCommand";

    public static readonly BaseCommandRules Instance = new();

    /// <summary>
    /// The constructor is public and the class unsealed so derived command rules can chain to it.
    /// CommandRules also uses Instance directly for DirectControl.
    /// </summary>
    public BaseCommandRules() { }
}
