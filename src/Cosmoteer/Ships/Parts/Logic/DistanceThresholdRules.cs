/*
 * Validates a distance-threshold component. It must name the component to measure distance from
 * and give a modifiable threshold distance, and it may add toggle, value and falloff settings on
 * top of the operational base entries.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.DistanceThreshold.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class DistanceThresholdRules : OperationalPartComponentRules {
	public static readonly DistanceThresholdRules Instance = new();
	public override string Name => "DistanceThreshold";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ ThresholdDistance_, ModifiableFloat.Instance },
		{ GetDistanceFrom_, ID<PartComponentRules>.Instance },
	});
	/// <summary>
	/// The falloff and its exponent are checked as plain floats, unlike the threshold, which uses
	/// ModifiableFloat. Because this table is built from a copy of the base table, a key repeated
	/// here would throw when the class is first used.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
		{ UseCommandDistance_, BasicType.Bool },
		{ InvertToggle_, BasicType.Bool },
		{ ValueFalloffFromThreshold_, BasicType.Float },
		{ ValueFalloffFromThresholdExponent_, BasicType.Float },
		{ InvertValue_, BasicType.Bool },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
