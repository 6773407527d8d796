/*
 * Rules for the built-in line formation: the shared leaf name key and icon, a required radius
 * factor, and optional left and right wing angles given as directions.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Formations;

internal sealed class LineFormation : BuiltInFormation.Leaf
{
    public override string Name => "Line";

    /// <summary>
    /// BaseRequired comes from BuiltInFormation.Leaf, giving three required nodes.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired) { { "RadiusFactor", BasicType.Float } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>() { { "LeftWingAngle", Direction.Instance }, { "RightWingAngle", Direction.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly LineFormation Instance = new();
}
