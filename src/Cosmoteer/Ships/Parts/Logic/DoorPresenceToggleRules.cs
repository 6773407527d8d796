/*
 * Validates a door presence toggle, which must give an adjacent cell as an integer vector and may
 * use only the leaf optional entries, taken directly from the base table.
 */
using ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic;
using ObjectText.Misc;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.DoorPresenceToggle.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class DoorPresenceToggleRules : PartComponentRules.Leaf {
	public static readonly DoorPresenceToggleRules Instance = new();
	public override string Name => "DoorPresenceToggle";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ AdjacentCell_, IntVector2.Instance },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => PartComponentRules.Leaf.BaseOptional;
}
