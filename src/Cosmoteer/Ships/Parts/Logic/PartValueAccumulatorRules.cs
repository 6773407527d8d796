/*
 * Schema for a ValueAccumulator component whose own keys are all optional: a base value,
 * modifiable accumulation and dissipation rates, bounds, non-operational behaviour and an array of
 * accumulation triggers. Each array element is checked by the nested AccumulationTriggerRules
 * group. That group requires a Trigger reference and a Value, and it allows an Operation and four
 * Allow flags.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartValueAccumulatorRules : OperationalPartComponentRules
{
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "AccumulatingToggle", ID<PartComponentRules>.Instance },
			{ "BaseValue", BasicType.Float },
			{ "AccumulationRate", ModifiableFloat.Instance },
			{ "DissipationRate", ModifiableFloat.Instance },
			{ "NonOperationalBehaviour", GameEnums.AccumulatorBehaviour },
			{ "MinValue", ModifiableFloat.Instance },
			{ "MaxValue", ModifiableFloat.Instance },
			{ "AccumulationTriggers", BasicType.Array(AccumulationTriggerRules.Instance) }
		});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	public static readonly PartValueAccumulatorRules Instance = new();
	public override string Name => "ValueAccumulator";

	internal sealed class AccumulationTriggerRules : GroupValidatable
	{
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
			new Dictionary<string, Validatable>
			{
				{ "Trigger", ComponentTriggerReferenceRules.Instance },
				{ "Value", ModifiableFloat.Instance }
			});

		/// <summary>
		/// Starts from OperationalPartComponentRules.BaseOptional, even though this nested class
		/// derives from GroupValidatable, so each trigger entry also accepts the operational
		/// component's base keys. A key duplicated from that set would throw at type
		/// initialization.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
			new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional)
			{
				{ "Operation", GameEnums.TriggerOperation },
				{ "AllowWhenOn", BasicType.Bool },
				{ "AllowWhenOff", BasicType.Bool },
				{ "AllowWhenOperational", BasicType.Bool },
				{ "AllowWhenNonOperational", BasicType.Bool }
			});
		public static readonly AccumulationTriggerRules Instance = new();
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
		public override string Name => "AccumulationTriggerRules";
	}
}
