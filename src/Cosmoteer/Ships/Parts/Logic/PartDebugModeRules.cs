/*
 * Validates the debug mode component, reported as DebugMode. It allows one optional integer,
 * DefaultMode, beyond the leaf entries, and RequiredNodes keeps the leaf default.
 */
using ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.DebugMode;
using ObjectText.Misc;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.DebugMode.PartDebugMode.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartDebugModeRules : PartComponentRules.Leaf {
	public static readonly PartDebugModeRules Instance = new();
	public override string Name => "DebugMode";
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional) {
		{ DefaultMode_, BasicType.Int },
	});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
