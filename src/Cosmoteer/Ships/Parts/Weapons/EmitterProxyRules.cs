/*
 * Defines an EmitterProxy as a chainable component. Its single required entry sits under an empty
 * key and is checked by ProxyRules.Instance, and its optional table is the inherited BaseOptional
 * unchanged. Instance is created before _required is assigned.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class EmitterProxyRules : ChainablePartComponentRules {
    public static readonly EmitterProxyRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>
            { { "", ProxyRules.Instance } });

    public override string Name => "EmitterProxy";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
