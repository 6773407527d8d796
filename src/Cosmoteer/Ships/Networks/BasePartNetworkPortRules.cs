/*
 * Declares the node tables shared by the network port rule classes. The required table holds only
 * the "Types" array of port type IDs. The optional table extends the inherited operational options
 * with toggle, connection-mode, overlay, route and type-compatibility entries. Concrete port rules
 * copy these static read-only tables and add their own entries.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

/// <summary>
/// Rules validating both <see cref="PartNetworkPort"/>s and <see cref="BlueprintNetworkPort"/>s.
/// </summary>
internal abstract class BasePartNetworkPortRules : OperationalPartComponentRules {
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>() {
		{ "Types", BasicType.Array(ID<PortType>.Instance) }
	});

	/// <summary>
	/// Hides the inherited BaseOptional with a copy of it plus the entries below. Adding a key the
	/// inherited table already holds would throw ArgumentException while the static fields
	/// initialize.
	/// </summary>
	protected static readonly new ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
		{ "BlueprintOperationalToggle", ID<PartComponentRules>.Instance },
		{ "BlueprintConnectionMode", GameEnums.BlueprintPortConnectionMode },
		{ "Overlay",  ID<PartComponentRules>.Instance },
		{ "RouteEndpoint",  ID<PartComponentRules>.Instance },
		{ "RouteSource",  ID<PartComponentRules>.Instance },
		{ "BlueprintRouteEndpoint", ID<PartComponentRules>.Instance },
		{ "BlueprintRouteSource", ID<PartComponentRules>.Instance },
		{ "CompatibleTypes", BasicType.Array(ID<PortType>.Instance) },
		{ "IncompatibleTypes", BasicType.Array(ID<PortType>.Instance) }
	});

	/// <summary>
	/// Re-declared abstract, so each concrete port rule class must supply both tables itself.
	/// </summary>
	protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }
	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

	protected BasePartNetworkPortRules() : base() { /* no-op */ }
}
