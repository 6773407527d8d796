/*
 * Validates a junk toggle, whose only extra entry is an optional OnWhenJunk flag added to a copy
 * of the leaf optional table. RequiredNodes is not overridden, so the leaf default applies.
 */
using ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.JunkCore;
using ObjectText.Misc;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.JunkCore.JunkToggle.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class JunkToggleRules : PartComponentRules.Leaf {
	public static readonly JunkToggleRules Instance = new();
	public override string Name => "JunkToggle";
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional) {
		{ OnWhenJunk_, BasicType.Bool },
	});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
