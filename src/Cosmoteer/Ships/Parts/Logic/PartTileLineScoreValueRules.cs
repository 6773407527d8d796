/*
 * Describes which child nodes a TileLineScoreValue part component accepts and which validator
 * checks each one: a required Line, checked by the nested TileLine group schema, plus a long list
 * of optional settings added to the base tile-score optionals. The overridden RequiredNodes and
 * OptionalNodes properties hand these static tables to the inherited validation, and the shared
 * Instance objects are what other schemas point at. TileLine itself requires Location, an
 * orthogonal Direction and MaxTiles, and also allows MaxOcclusionDistance.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartTileLineScoreValueRules : BaseTileScoreValueRules
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			{ "Line", TileLine.Instance }
		});

	/// <summary>
	/// Starts as a copy of BaseOptional and then adds this component's keys. A key that already
	/// exists in BaseOptional would make the initializer's Add throw during static initialization,
	/// so every key added here must be absent from the base set.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "BlockingPartIDs", BasicType.HashSet(ID<PartRules>.Instance) },
			{ "BlockingPartCategories", BasicType.HashSet(ID<PartCategory>.Instance) },
			{ "ZeroScoreTilesBlock", BasicType.Bool },
			{ "EmptyTilesBlock", BasicType.Bool },
			{ "Falloff", BasicType.Float },
			{ "OcclusionCheckInterval", Time.Instance },
			{ "OcclusionHitEffects", MultiHitEffectRules.Instance },
			{ "OcclusionContinuousMediaEffects", MultiMediaEffectRules.Instance },
			{ "EffectScaleFactor", ID<PartComponentRules>.Instance },
			{ "MediaIntensity", ModifiableFloat.Instance },
			{ "CustomShapeMediaEffects", MultiMediaEffectRules.Instance },
			{ "CustomShapeValueSource", ID<PartComponentRules>.Instance },
			{ "BlueprintMaterial", Material.Instance },
			{ "BlueprintLineWidthScale", BasicType.Float },
			{ "ValueTextFormatKey", BasicType.String },
			{ "TextValueScaleFactor", BasicType.Float },
			{ "FractionalTextValueBasis", BasicType.Float },
			{ "FractionalTextValueScaleFactor", BasicType.Float }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Static initializers run in textual order, so both tables are already built when this
	/// instance is created.
	/// </summary>
	public static readonly PartTileLineScoreValueRules Instance = new();
	public override string Name => "TileLineScoreValue";

	internal sealed class TileLine : GroupValidatable
	{
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
			new Dictionary<string, Validatable>
			{
				{ "Location", IntVector2.Instance },
				{ "Direction", GameEnums.OrthogonalRotation },
				{ "MaxTiles", BasicType.Int }
			});

		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
			new Dictionary<string, Validatable>
			{
				{ "MaxOcclusionDistance", BasicType.Int }
			});
		public static readonly TileLine Instance = new();
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
		public override string Name => "TileLine";
	}
}
