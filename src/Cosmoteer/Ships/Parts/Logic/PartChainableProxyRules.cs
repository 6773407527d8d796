/*
 * Validates a chainable proxy component, reported as ChainableProxy. It needs a required Proxy
 * entry checked by ProxyRules and allows two optional flags for matching location and rotation,
 * added to a copy of the chainable base entries.
 */
using ObjectText.Misc;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Logic.PartChainableProxy.Rules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartChainableProxyRules : ChainablePartComponentRules {
	public static readonly PartChainableProxyRules Instance = new();
	public override string Name => "ChainableProxy";
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ Proxy_, ProxyRules.Instance },
	});
	/// <summary>
	/// Copying the base table leaves that table unchanged. Adding a key it already holds would
	/// throw when this class is initialized.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(ChainablePartComponentRules.BaseOptional) {
		{ MatchLocation_, BasicType.Bool },
		{ MatchRotation_, BasicType.Bool },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
