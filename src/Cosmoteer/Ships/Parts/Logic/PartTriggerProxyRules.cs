/*
 * Schema for a TriggerProxy leaf component: one required entry validated by ProxyRules, and an
 * optional TriggerID on top of the leaf optionals.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartTriggerProxyRules : PartComponentRules.Leaf
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			{ "", ProxyRules.Instance }
		});

	/// <summary>
	/// TriggerID is checked against IComponentTriggerProvider IDs, not the general part component
	/// IDs used by most references in these schemas.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
		{
			{ "TriggerID", ID<IComponentTriggerProvider>.Instance }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	public static readonly PartTriggerProxyRules Instance = new();
	public override string Name => "TriggerProxy";
}
