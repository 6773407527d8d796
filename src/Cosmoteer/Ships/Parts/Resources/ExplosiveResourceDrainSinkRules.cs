/*
 * Lists the nodes of an explosive resource drain sink component: two required nodes, plus one
 * optional node added to a copy of the operational component base list.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class ExplosiveResourceDrainSinkRules : OperationalPartComponentRules
{
	/// <summary>
	/// Static initializers run in textual order, so this instance is built before _required and
	/// _optional are set. The node properties read those fields only when called.
	/// </summary>
	public static readonly ExplosiveResourceDrainSinkRules Instance = new ExplosiveResourceDrainSinkRules();

	/// <summary>
	/// This class does not derive from BaseResourceStorageRules, so ResourceType is declared here
	/// directly rather than inherited.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable> {
			["AbsorbsResourceDrain"] = ModifiableInt.Instance,
			["ResourceType"] = ID<ResourceRules>.Instance,
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
				["RecoveryRate"] = ModifiableFloat.Instance,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "ExplosiveResourceDrainSink";

	public ExplosiveResourceDrainSinkRules() { }
}
