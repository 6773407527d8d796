/*
 * Rules for the network router component, whose required RouteGenerators array holds groups
 * checked by IRouteGenerator. IRouteGenerator passes "Type" to its TypeValidatable base and maps
 * names, ignoring case, to three nested leaf rule sets. Simple takes an array of route groups,
 * Bidirectional an array of tuples of two component IDs and a Float, and Omni a list of component
 * IDs with its own inclusion flags and cost. Each rule object is a singleton held in a static
 * Instance field.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

internal sealed class PartNetworkRouterRules : OperationalPartComponentRules {
	/// <summary>
	/// Static initializers run in textual order, so this Instance is constructed before _required
	/// and _optional are assigned. The properties read the fields on each call, so this holds only
	/// while construction does not read RequiredNodes or OptionalNodes.
	/// </summary>
	public static readonly PartNetworkRouterRules Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		{ "RouteGenerators", BasicType.Array(IRouteGenerator.Instance) }
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
		{ "IncludeInPhysical", BasicType.Bool },
		{ "IncludeInBlueprints", GameEnums.BlueprintInclusionMode }
	});

	public override string Name => "NetworkRouter";
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	internal sealed class IRouteGenerator : TypeValidatable {
		/// <summary>
		/// OrdinalIgnoreCase makes "omni", "Omni" and "OMNI" select the same entry. Adding a
		/// generator means adding a key here and a Leaf subclass.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase) {
			{ "Simple", SimpleRouteGenerator.Instance },
			{ "Bidirectional", BidirectionalRouteGenerator.Instance },
			{ "Omni", OmniRouteGenerator.Instance }
		});
		public static readonly IRouteGenerator Instance = new();
		protected override ReadOnlyDictionary<string, Validatable> Types => _types;
		public IRouteGenerator() : base("Type") { /* no-op */ }

		public override string Name => "IRouteGenerator";

		/// <summary>
		/// Common base for the three generator groups, making each a GroupValidatable that only
		/// subclasses can construct.
		/// </summary>
		internal abstract class Leaf : GroupValidatable {
			protected Leaf() : base() { /* no-op */ }
		}
	}

	internal sealed class SimpleRouteGenerator : IRouteGenerator.Leaf {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
			{ "Routes", BasicType.Array(PartNetworkRouteRules.Instance) }
		});

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		public static readonly SimpleRouteGenerator Instance = new();
		public override string Name => "Simple";
	}

	internal sealed class BidirectionalRouteGenerator : IRouteGenerator.Leaf {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
			{
				"Routes",
				BasicType.Array(BasicType.Tuple(
					ID<PartComponentRules>.Instance,
					ID<PartComponentRules>.Instance,
					BasicType.Float
				))
			}
		});

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		public static readonly BidirectionalRouteGenerator Instance = new();
		public override string Name => "Bidirectional";
	}

	internal sealed class OmniRouteGenerator : IRouteGenerator.Leaf {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
			{ "ComponentIDs", BasicType.Array(ID<PartComponentRules>.Instance) }
		});
		/// <summary>
		/// Starts from an empty dictionary instead of an inherited BaseOptional, so these three are
		/// the only optional entries.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>() {
			{ "IncludeInPhysical", BasicType.Bool },
			{ "IncludeInBlueprints", GameEnums.BlueprintInclusionMode },
			{ "Cost", BasicType.Float }
		});

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public static readonly OmniRouteGenerator Instance = new();
		public override string Name => "Omni";
	}
}
