/*
 * Four validators for part-relative region shapes: a rectangle area, an edge distance, a grid and
 * a radius. Each is a shared leaf instance with its own required and optional tables built from
 * empty dictionaries, so no base entries are inherited. The keys are string literals rather than
 * constants, so the compiler cannot check that they match the written field names.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Regions.RelativeAreaPartRegion;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Regions;

internal sealed class PartRelativeArea : IPartRelativeRegion.Leaf {
	public static readonly PartRelativeArea Instance = new();
	public override string Name => "Area";
	/// <summary>
	/// The region is given as an integer rectangle under the key Area, the same word as this
	/// validator's Name.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ "Area", IntRect.Instance }
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable> {
		{ "BlueprintMaterial", Material.Instance }
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}

internal sealed class PartRelativeEdgeDistance : IPartRelativeRegion.Leaf {
	public static readonly PartRelativeEdgeDistance Instance = new();
	public override string Name => "EdgeDistance";
	/// <summary>
	/// Distance is a float here, whereas the grid form's distance is an integer.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ "Distance", BasicType.Float }
	});
	/// <summary>
	/// RectType uses the same part rect enum that the tile-score components accept.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable> {
		{ "RectType", GameEnums.PartRectType },
		{ "BlueprintMaterial", Material.Instance }
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}

internal sealed class PartRelativeGrid : IPartRelativeRegion.Leaf {
	public static readonly PartRelativeGrid Instance = new();
	public override string Name => "Grid";
	/// <summary>
	/// GridDistance is checked as an integer, unlike the float distances of the edge and radius
	/// forms.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ "GridDistance", BasicType.Int }
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable> {
		{ "AllowDiagonals", BasicType.Bool },
		{ "BlueprintMaterial", Material.Instance }
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}

internal sealed class PartRelativeRadius : IPartRelativeRegion.Leaf {
	public static readonly PartRelativeRadius Instance = new();
	public override string Name => "Radius";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ "Radius", BasicType.Float }
	});
	/// <summary>
	/// Radius is the only form whose optional entry is a circle renderer rather than a blueprint
	/// material.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable> {
		{ "BlueprintRenderer", CircleRenderer.Instance }
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
