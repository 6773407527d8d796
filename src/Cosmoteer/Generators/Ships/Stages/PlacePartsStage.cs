/*
 * Two single-part stage rules. PlacePartStage extends BasePlacePartsStage's tables with a Part
 * reference and MinParts/MaxParts bounds, and exposes the extended tables under the same names to
 * subclasses. PlacePartWithStrategyStage copies them and adds placement-strategy and rotation-flip
 * keys.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal class PlacePartStage : BasePlacePartsStage
{
	public static readonly PlacePartStage Instance = new();
	public override string Name => "PlacePartStage";
	/// <summary>
	/// "new" hides the base field. From here down the class tree, unqualified BaseOptional means
	/// this table with Part added, which PlacePartInProximityStage relies on.
	/// </summary>
	protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptional =
		new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptional)
		{
			{ "Part", ID<PartRules>.Instance }
		});
	protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable =
		new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptionalNullable)
		{
			{ "MinParts", BasicType.Int },
			{ "MaxParts", BasicType.Int }
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
/// <summary>
/// Sealed variant whose optional keys gain PlacementStrategy and UseWeightedRotationFlips, and
/// whose optional-nullable keys gain RotationFlipWeights, on top of Part, MinParts and MaxParts.
/// </summary>
internal sealed class PlacePartWithStrategyStage : PlacePartStage
{
	public static readonly PlacePartWithStrategyStage Instance = new();
	public override string Name => "PlacePartWithStrategyStage";
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(PlacePartStage.BaseOptional)
		{
			{ "PlacementStrategy", GameEnums.PartPlacementStrategy },
			{ "UseWeightedRotationFlips", BasicType.Bool }
		});
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(PlacePartStage.BaseOptionalNullable)
		{
			{ "RotationFlipWeights", BasePlacePartsStage.RotationFlipWeightValues.Instance }
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
