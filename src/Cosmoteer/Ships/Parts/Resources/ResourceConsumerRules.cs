/*
 * Lists the nodes of a resource consumer and exposes its tables as protected statics so subclasses
 * can reuse them. Unlike most rules classes here it is not sealed, and its Instance field is
 * declared after the tables.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal class ResourceConsumerRules : OperationalPartComponentRules
{
	/// <summary>
	/// ResourceType is written fully qualified because the Resources namespace is not imported in
	/// this file. DefaultPriority is required and must be an int.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired =
		new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable> {
			["ResourceType"] = ID<ObjectText.Analyzer.Cosmoteer.Resources.ResourceRules>.Instance,
			["Storage"] = ID<PartComponentRules>.Instance,
			["DefaultPriority"] = BasicType.Int,
		});

	/// <summary>
	/// Built on a copy of the operational component base list, so any key repeated here overwrites
	/// the inherited entry.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
				["OverridePriorityPart"] = ID<PartRules>.Instance,
				["OverridePriorityKey"] = ID<PartComponentRules>.Instance,
				["OverridePriorityName"] = KeyString.Instance,
				["ResupplyThreshold"] = BasicType.Int,
				["AllowNonOperationalMinPriorityDelivery"] = BasicType.Bool,
				["AllowNonContiguousCrewSearch"] = BasicType.Bool,
				["OverrideExclusiveCrewAssignment"] = BasicType.Bool,
				["ConsumptionToggleButtonOffset"] = Vector2.Instance,
				["AccessWarningLevel"] = GameEnums.AccessWarningLevel,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	/// <summary>
	/// Declared after both tables, so static initialization has already set them when this instance
	/// is created.
	/// </summary>
	public static readonly ResourceConsumerRules Instance = new ResourceConsumerRules();

	public override string Name => "ResourceConsumer";

	public ResourceConsumerRules() { }
}
