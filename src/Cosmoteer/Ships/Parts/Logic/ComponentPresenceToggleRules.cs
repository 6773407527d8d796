/*
 * Validates a component presence toggle, which needs one required Proxy entry checked by
 * ProxyRules and otherwise allows only the leaf optional entries.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic;
using ObjectText.Misc;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.ComponentPresenceToggle.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class ComponentPresenceToggleRules : PartComponentRules.Leaf {
	public static readonly ComponentPresenceToggleRules Instance = new();
	public override string Name => "ComponentPresenceToggle";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ Proxy_, ProxyRules.Instance },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// Returns the base leaf table itself rather than a copy, so any entry present there applies to
	/// this component as well.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => PartComponentRules.Leaf.BaseOptional;
}
