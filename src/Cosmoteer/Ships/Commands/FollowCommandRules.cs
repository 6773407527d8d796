/*
 * Checks a follow command node against all follow-style command nodes plus seven of its own: four
 * distance radius factors, and a final circle with its duration and grow factor.
 */
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal sealed class FollowCommandRules : BaseFollowCommandRules
{
    /// <summary>
    /// BaseRequired resolves to the 39-entry follow table, giving 46 required nodes.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired) { { "DefaultDistRadiusFactor", BasicType.Float }, { "JunkDistRadiusFactor", BasicType.Float }, { "StationFollowDistRadiusFactor", BasicType.Float }, { "AdHocFormationRadiusFactor", BasicType.Float }, { "FinalCircle", CircleRenderer.Instance }, { "FinalCircleDuration", Time.Instance }, { "FinalCircleGrowFactor", BasicType.Float } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Resolves to the same six-entry follow table that the base property returns.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    public override string Name => "FollowCommand";

    public static readonly new FollowCommandRules Instance = new();
}
