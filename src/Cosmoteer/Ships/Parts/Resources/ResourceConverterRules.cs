/*
 * Lists the nodes of a resource converter that runs on an interval. It also defines the nested
 * ResourceInfo validator used for each entry of its From and To arrays.
 * TriggeredResourceConverterRules reuses ResourceInfo too, so a change to it affects both
 * converters.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class ResourceConverterRules : OperationalPartComponentRules
{
	public static readonly ResourceConverterRules Instance = new ResourceConverterRules();

	/// <summary>
	/// Interval is the only required node. Every other setting, including the From and To lists,
	/// may be omitted.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable> {
			["Interval"] = ModifiableTime.Instance,
		});

	/// <summary>
	/// From and To are arrays, and each of their elements validates against ResourceInfo.Instance.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
				["From"] = BasicType.Array(ResourceConverterRules.ResourceInfo.Instance),
				["To"] = BasicType.Array(ResourceConverterRules.ResourceInfo.Instance),
				["InitialDelay"] = ModifiableTime.Instance,
				["DelayTrigger"] = ID<PartComponentRules>.Instance,
				["DelayAfterTrigger"] = ModifiableTime.Instance,
				["CheckResourceLimits"] = BasicType.Bool,
			});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "ResourceConverter";

	public ResourceConverterRules() { }

	/// <summary>
	/// Validates one From or To entry: a required Storage ID plus quantity options.
	/// </summary>
	internal sealed class ResourceInfo : GroupValidatable
	{
		public static readonly ResourceInfo Instance = new ResourceInfo();

		private static readonly ReadOnlyDictionary<string, Validatable> _required =
			new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable> {
				["Storage"] = ID<PartComponentRules>.Instance,
			});

		/// <summary>
		/// Copies the full operational component base list, not just the three quantity options, so
		/// every operational option is accepted inside each entry.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
					["Quantity"] = ModifiableInt.Instance,
					["MinQuantityForConversion"] = ModifiableInt.Instance,
					["CheckAnticipatedCapacity"] = BasicType.Bool,
				});

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "ResourceInfo";

		public ResourceInfo() { }
	}
}
