/*
 * Lists the nodes a TileScoreValue part component accepts: a required Region, validated as a
 * part-relative region, and the Falloff and IncludeSelf options added to the base tile-score
 * optionals. These are exposed through the overridden table properties and a shared Instance.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Regions;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartTileScoreValueRules : BaseTileScoreValueRules
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			{ "Region", IPartRelativeRegion.Instance }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "Falloff", BasicType.Float },
			{ "IncludeSelf", BasicType.Bool }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	public static readonly PartTileScoreValueRules Instance = new();
	public override string Name => "TileScoreValue";
}
