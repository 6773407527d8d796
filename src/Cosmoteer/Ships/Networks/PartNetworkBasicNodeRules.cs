/*
 * Rules for the basic network node component. The optional table copies the inherited BaseOptional
 * and adds two Bool flags. RequiredNodes is not overridden, so the required set is whatever the
 * base class supplies.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

internal sealed class PartNetworkBasicNodeRules : PartComponentRules.Leaf {
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
		{ "IncludeInPhysical", BasicType.Bool },
		{ "IncludeInBlueprints", BasicType.Bool }
	});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly PartNetworkBasicNodeRules Instance = new();
	public override string Name => "NetworkBasicNode";
}
