/*
 * Validates a fan arc controller, an operational chainable component that must name a target
 * source and a list of fan component IDs. The arc limits and default arc are modifiable angles and
 * the size factor is a plain float; the nullable-entry table comes from the chainable base
 * unchanged.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.FanArcController.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class FanArcControllerRules : OperationalChainablePartComponentRules {
	public static readonly FanArcControllerRules Instance = new();
	public override string Name => "FanArcController";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ GetTargetFrom_, ID<PartComponentRules>.Instance },
		{ FanComponents_, BasicType.Array(ID<PartComponentRules>.Instance) },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptional) {
		{ MinArc_, ModifiableAngle.Instance },
		{ MaxArc_, ModifiableAngle.Instance },
		{ DefaultArc_, ModifiableAngle.Instance },
		{ ArcSizeFactor_, BasicType.Float },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Returns the base nullable table itself and adds no nullable entries of its own.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => OperationalChainablePartComponentRules.BaseOptionalNullable;
}
