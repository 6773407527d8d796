/*
 * Validation rules for a ModeProxy leaf. It requires one entry validated by ProxyRules and allows
 * an int ModeWhenNotConnected next to the base optional nodes.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartModeProxyRules : PartComponentRules.Leaf
{
    public static readonly PartModeProxyRules Instance = new PartModeProxyRules();
    public override string Name => "ModeProxy";

    /// <summary>
    /// A new dictionary rather than a copy of a base table, so this ProxyRules entry is the only
    /// required node this override reports.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable> { { "", ProxyRules.Instance } });

    /// <summary>
    /// Copies BaseOptional and adds ModeWhenNotConnected, checked as an int.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional) { { "ModeWhenNotConnected", BasicType.Int } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
