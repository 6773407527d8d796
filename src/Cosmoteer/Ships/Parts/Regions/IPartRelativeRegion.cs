/*
 * Maps four region names to their region validators and passes "Type" to the base class
 * constructor. The using aliases shorten the four region classes named in the table.
 */
using System.Collections.ObjectModel;
using Area = ObjectText.Analyzer.Cosmoteer.Ships.Parts.Regions.PartRelativeArea;
using EdgeDistance = ObjectText.Analyzer.Cosmoteer.Ships.Parts.Regions.PartRelativeEdgeDistance;
using Grid = ObjectText.Analyzer.Cosmoteer.Ships.Parts.Regions.PartRelativeGrid;
using Radius = ObjectText.Analyzer.Cosmoteer.Ships.Parts.Regions.PartRelativeRadius;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Regions;

internal sealed class IPartRelativeRegion : TypeValidatable
{
	public static readonly IPartRelativeRegion Instance = new IPartRelativeRegion();

	/// <summary>
	/// OrdinalIgnoreCase makes lookups ignore letter case, so "grid" and "GRID" both find
	/// Grid.Instance. The read-only wrapper stops the shared static table from being changed after
	/// it is built.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase) {
			["Area"] = Area.Instance,
			["EdgeDistance"] = EdgeDistance.Instance,
			["Grid"] = Grid.Instance,
			["Radius"] = Radius.Instance,
		});

	protected override ReadOnlyDictionary<string, Validatable> Types => _types;

	public override string Name => "IPartRelativeRegion";

	public IPartRelativeRegion() : base("Type") { }

	/// <summary>
	/// Adds no members of its own; it only gives region types a common GroupValidatable base nested
	/// under this class.
	/// </summary>
	internal abstract class Leaf : GroupValidatable { }
}
