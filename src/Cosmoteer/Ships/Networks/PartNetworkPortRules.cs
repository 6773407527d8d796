/*
 * Builds the physical port rules on the shared port tables.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

/// <summary>
/// Rules for validating <see cref="PartNetworkPort"/>s.
/// </summary>
internal sealed class PartNetworkPortRules : BasePartNetworkPortRules {
	/// <summary>
	/// Copies BaseRequired, so the required set here is Types plus Location and Direction. The
	/// optional set is BaseOptional unchanged.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired) {
		{ "Location", IntVector2.Instance },
		{ "Direction", GameEnums.OrthogonalRotation }
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	public static readonly PartNetworkPortRules Instance = new();
	public override string Name => "NetworkPort";
}
