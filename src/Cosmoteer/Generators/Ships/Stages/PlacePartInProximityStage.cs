/*
 * Rules for placing a part near other parts. PlacePartStage's optional keys are kept as they are.
 * Its optional-nullable keys are extended with a search range, a list of nearby parts to aim for
 * and a list of parts to avoid, and each PlaceNear element is checked by ProximatePart.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class PlacePartInProximityStage : PlacePartStage
{
	public static readonly PlacePartInProximityStage Instance = new();
	public override string Name => "PlacePartInProximityStage";
	/// <summary>
	/// Unqualified BaseOptionalNullable resolves to PlacePartStage's hiding field, so this table
	/// also holds MinParts and MaxParts alongside the BasePlacePartsStage keys.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "SearchRange", BasicType.Int },
			{ "PlaceNear", BasicType.Array(ProximatePart.Instance) },
			{ "Avoid", BasicType.Array(ID<PartRules>.Instance) }
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	internal sealed class ProximatePart : NullableGroupValidatable
	{
		public static readonly ProximatePart Instance = new();
		public override string Name => "ProximatePart";
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
		{
			{ "Part", ID<PartRules>.Instance }
		});
		/// <summary>
		/// Starts from PlacePartStage.BaseOptionalNullable, so a PlaceNear element accepts MinParts
		/// and MaxParts as well as Weight.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(PlacePartStage.BaseOptionalNullable)
		{
			{ "Weight", BasicType.Float }
		});
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	}
}
