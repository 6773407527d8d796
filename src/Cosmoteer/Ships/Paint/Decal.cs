/*
 * Validates a decal group: an ID checked as ID<Decal>, optional integer Location, Rot0Size and
 * Rotation values, and FlipX and Invert Bool flags.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Paint;

internal sealed class Decal : GroupValidatable {
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		{ "ID", ID<Decal>.Instance }
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	/// <summary>
	/// Rotation is a plain Int here, not the OrthogonalRotation enum the port rules use for
	/// Direction.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>() {
		{ "Location", IntVector2.Instance },
		{ "Rot0Size", IntVector2.Instance },
		{ "Rotation", BasicType.Int },
		{ "FlipX", BasicType.Bool },
		{ "Invert", BasicType.Bool }
	});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly Decal Instance = new();

	public override string Name => "Decal";
}
