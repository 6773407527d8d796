/*
 * Validation schema for a value-proxy leaf component. Its one required entry delegates to
 * ProxyRules, which checks the proxy settings and the proxied component list. An optional
 * ValueWhenNotConnected float sits alongside the leaf base options.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartValueProxyRules : PartComponentRules.Leaf
{
    public static readonly PartValueProxyRules Instance = new();

    /// <summary>
    /// The node found for this entry is handed to ProxyRules.Validate, which rejects anything that
    /// is not a group.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"", ProxyRules.Instance},
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
    {
        {"ValueWhenNotConnected", BasicType.Float},
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "ValueProxy";
}
