/*
 * Stage rules for placing doors: the stage tables from GeneratorStage.Leaf, extended with a door
 * reference among the optional keys and "MinTravelDistance" among the optional-nullable ones.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Doors;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class PlaceDoorsStage : GeneratorStage.Leaf
{
	public static readonly PlaceDoorsStage Instance = new();
	public override string Name => "PlaceDoorsStage";
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "Door", ID<DoorRules>.Instance }
		});
	/// <summary>
	/// MinTravelDistance goes into the optional-nullable table rather than into _optional, so the
	/// two keys reach the base through different overrides.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "MinTravelDistance", BasicType.Int }
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
