/*
 * Schema for a ToggleProxy part component: one required entry validated by ProxyRules, and an
 * optional IsOnWhenNotConnected flag added to the leaf component optionals.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartToggleProxyRules : PartComponentRules.Leaf
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			{ "", ProxyRules.Instance }
		});

	/// <summary>
	/// Takes PartComponentRules.Leaf.BaseOptional by its full name as the starting set, which
	/// matches the Leaf base this class derives from.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
		{
			{ "IsOnWhenNotConnected", BasicType.Bool }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	public static readonly PartToggleProxyRules Instance = new();
	public override string Name => "ToggleProxy";
}
