/*
 * Validates a beam emitter proxy component. It needs one required entry, which is checked by
 * ProxyRules, and it accepts the optional keys that the base class supplies as BaseOptional.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons
{
    internal sealed class BeamEmitterProxyRules : ChainablePartComponentRules
    {
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {
            [""] = ProxyRules.Instance,
        });

        public static readonly BeamEmitterProxyRules Instance = new();
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

        public override string Name => "BeamEmitterProxy";
    }
}
