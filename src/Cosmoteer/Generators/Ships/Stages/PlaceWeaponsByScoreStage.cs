/*
 * Score-based weapon placement rules: the scored-parts tables of PlacePartsByScoreStage plus
 * UseWeightedRotationFlips and RotationFlipWeights. Unlike the strategy variant, it has no
 * PlacementStrategy key.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;
internal sealed class PlaceWeaponsByScoreStage : PlacePartsByScoreStage
{
	public static readonly PlaceWeaponsByScoreStage Instance = new();
	public override string Name => "PlaceWeaponsByScoreStage";
	/// <summary>
	/// Built from BasePlacePartsStage.BaseOptional, since PlacePartsByScoreStage hides only its
	/// optional-nullable table.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptional)
		{
			{ "UseWeightedRotationFlips", BasicType.Bool }
		});
	/// <summary>
	/// Adds one key to Parts, MinScore, MaxScore and the base keys. A duplicate would throw during
	/// type initialization.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(PlacePartsByScoreStage.BaseOptionalNullable)
		{
			{ "RotationFlipWeights", BasePlacePartsStage.RotationFlipWeightValues.Instance }
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
