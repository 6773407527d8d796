/*
 * Defines the keys of a grid-based status application effect built on
 * BaseStatusApplicationEffectRules. The required table holds only MaxCost, while the optional
 * table starts as a copy of BaseOptional and adds distance limits, falloff factors, a status value
 * pool and tile cost settings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class GridStatusApplicationEffectRules : BaseStatusApplicationEffectRules
{
	public static readonly GridStatusApplicationEffectRules Instance = new GridStatusApplicationEffectRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "MaxCost", ModifiableFloat.Instance }
	});

	/// <summary>
	/// BasicType.Dictionary takes a key validator and a value validator, so PartIDTileCosts and
	/// PartCategoryTileCosts check every key as a part ID or part category ID and every value as a
	/// float, beside the single floats DefaultTileCost and EmptyTileCost.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "HitPartSourceRectType", GameEnums.PartRectType },
		{ "HitDirectionCostFactor", ModifiableFloat.Instance },
		{ "MaxDistance", ModifiableFloat.Instance },
		{ "MinDistance", ModifiableFloat.Instance },
		{ "UseDistanceForFalloff", BasicType.Bool },
		{ "FalloffPadding", ModifiableFloat.Instance },
		{ "ChanceFalloff", ModifiableFloat.Instance },
		{ "ValueFalloff", ModifiableFloat.Instance },
		{ "DurationFalloff", ModifiableFloat.Instance },
		{ "StatusValuePool", Range.Instance(ModifiableFloat.Instance) },
		{ "AllowOverlappingApplications", BasicType.Bool },
		{ "DivideValueByPartArea", BasicType.Bool },
		{ "DefaultTileCost", BasicType.Float },
		{ "EmptyTileCost", BasicType.Float },
		{ "PartIDTileCosts", BasicType.Dictionary(ID<PartRules>.Instance, BasicType.Float) },
		{ "PartCategoryTileCosts", BasicType.Dictionary(ID<PartCategory>.Instance, BasicType.Float) },
		{ "BlockedByWalls", BasicType.Bool },
		{ "AllowDiagonals", BasicType.Bool }
	});

	public override string Name => "GridStatusApplication";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
