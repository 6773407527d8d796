/*
 * Rules for stages that pick parts by score. The optional keys of BasePlacePartsStage are used
 * unchanged, and the optional-nullable table adds a scored part list with score bounds. The
 * strategy and weapon variants extend this class's BaseOptionalNullable.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal class PlacePartsByScoreStage : BasePlacePartsStage
{
	public static readonly PlacePartsByScoreStage Instance = new();
	public override string Name => "PlacePartsByScoreStage";
	/// <summary>
	/// "new" hides BasePlacePartsStage.BaseOptionalNullable, so in this class and its subclasses
	/// the unqualified name means this extended table.
	/// </summary>
	protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable =
		new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptionalNullable)
		{
			{ "Parts", BasicType.Array(ScoredPart.Instance) },
			{ "MinScore", BasicType.Int },
			{ "MaxScore", BasicType.Int }
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BasePlacePartsStage.BaseOptional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
	internal sealed class ScoredPart : GroupValidatable
	{
		public override string Name => "ScoredPart";
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
		{
			{ "Part", ID<PartRules>.Instance },
			{ "Score", BasicType.Int },
			{ "Weight", BasicType.Float }
		});
		/// <summary>
		/// Static fields initialize in textual order, so _optional is already set when this
		/// instance is created.
		/// </summary>
		public static readonly ScoredPart Instance = new();
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	}
}
