/*
 * Lists the nodes of a converter that is started by a named trigger component. It shares the From
 * and To entry validator of ResourceConverterRules.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class TriggeredResourceConverterRules : OperationalPartComponentRules
{
	public static readonly TriggeredResourceConverterRules Instance = new TriggeredResourceConverterRules();

	/// <summary>
	/// Trigger takes the place of the Interval that ResourceConverterRules requires; nothing else
	/// is required.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable> {
			["Trigger"] = ID<PartComponentRules>.Instance,
		});

	/// <summary>
	/// Uses a single Delay in place of the interval converter's InitialDelay, DelayTrigger and
	/// DelayAfterTrigger nodes, and adds OnlyUpdateToggleOnTrigger.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
				["From"] = BasicType.Array(ResourceConverterRules.ResourceInfo.Instance),
				["To"] = BasicType.Array(ResourceConverterRules.ResourceInfo.Instance),
				["Delay"] = ModifiableTime.Instance,
				["CheckResourceLimits"] = BasicType.Bool,
				["OnlyUpdateToggleOnTrigger"] = BasicType.Bool,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "TriggeredResourceConverter";

	public TriggeredResourceConverterRules() { }
}
