/*
 * Rules for the network node proxy component. It requires one entry validated by ProxyRules and
 * accepts the inherited BaseOptional entries, returned unchanged rather than copied.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

internal sealed class PartNetworkNodeProxyRules : PartComponentRules.Leaf {
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		// "Proxy" node name
		{ "", ProxyRules.Instance }
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	public static readonly PartNetworkNodeProxyRules Instance = new();
	public override string Name => "NetworkNodeProxy";
}
