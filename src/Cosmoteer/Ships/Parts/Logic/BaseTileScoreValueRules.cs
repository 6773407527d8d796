/*
 * Builds the optional-node table for tile-score value components on top of the operational
 * component entries. Subclasses must return their own OptionalNodes, while RequiredNodes keeps
 * whatever the operational base provides.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.BaseTileScoreValue.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal abstract class BaseTileScoreValueRules : OperationalPartComponentRules {
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
		{ PartRectType_, GameEnums.PartRectType },
		{ PartIDTileScores_, BasicType.Dictionary(ID<PartRules>.Instance, BasicType.Float, "Key", "Value") },
		{ PartCategoryTileScores_, BasicType.Dictionary(ID<PartCategory>.Instance, BasicType.Float, "Key", "Value") },
		{ EmptyTileScore_, BasicType.Float },
	});
	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
