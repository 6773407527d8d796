/*
 * Rules for placing parts on a perimeter: BasePlacePartsStage's two tables, copied and extended
 * with an optional part reference and an optional-nullable iteration count.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class PlacePartsOnPerimeterStage : BasePlacePartsStage
{
	public static readonly PlacePartsOnPerimeterStage Instance = new();
	public override string Name => "PlacePartsOnPerimeterStage";
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptional)
		{
			{ "Part", ID<PartRules>.Instance }
		});
	/// <summary>
	/// Each table is a new Dictionary filled from the base table. Adding Iterations here therefore
	/// leaves BasePlacePartsStage.BaseOptionalNullable and the other stages' tables unchanged.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptionalNullable)
		{
			{ "Iterations", BasicType.Int }
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
