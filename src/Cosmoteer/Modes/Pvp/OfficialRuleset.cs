/*
 * Validates an official ruleset, which takes the generic Ruleset requirements and adds NameKey and
 * ShortNameKey keys, while allowing an optional IsDefault bool.
 */
using System.Collections.ObjectModel;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp;

internal sealed class OfficialRuleset : Ruleset {
	public static readonly OfficialRuleset Instance = new();

	/// <summary>
	/// BaseRequired is copied into a new dictionary before the two keys are added, so the base
	/// table is left unchanged; if either key were already in BaseRequired, this Add would throw
	/// during static initialization.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired) {
		{ "NameKey", KeyString.Instance },
		{ "ShortNameKey", KeyString.Instance },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>() {
		{ "IsDefault", BasicType.Bool },
	});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "OfficialRuleset";
}
