/*
 * Score-based part placement with a strategy. The optional keys add PlacementStrategy and
 * UseWeightedRotationFlips to BasePlacePartsStage's, and the optional-nullable keys add
 * RotationFlipWeights to the scored-parts table.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;
internal sealed class PlacePartsByScoreWithStrategyStage : PlacePartsByScoreStage
{
	public static readonly PlacePartsByScoreWithStrategyStage Instance = new();
	public override string Name => "PlacePartsByScoreWithStrategyStage";
	/// <summary>
	/// BasePlacePartsStage.BaseOptional is used directly because PlacePartsByScoreStage adds no
	/// optional keys of its own.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptional)
		{
			{ "PlacementStrategy", GameEnums.PartPlacementStrategy },
			{ "UseWeightedRotationFlips", BasicType.Bool }
		});
	/// <summary>
	/// Qualified as PlacePartsByScoreStage.BaseOptionalNullable, so Parts, MinScore and MaxScore
	/// carry over.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(PlacePartsByScoreStage.BaseOptionalNullable)
		{
			{ "RotationFlipWeights", BasePlacePartsStage.RotationFlipWeightValues.Instance }
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
