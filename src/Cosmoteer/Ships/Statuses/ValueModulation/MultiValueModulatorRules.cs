/*
 * Schema for the ValueModulators node of a status. It requires a Modulators array, validating each
 * element with ValueModulatorRules, which chooses among the modulator kinds in its Types table. A
 * ContinueAfterFirstModulation flag is optional.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses.ValueModulation;

internal sealed class MultiValueModulatorRules : GroupValidatable
{
	public static readonly MultiValueModulatorRules Instance = new MultiValueModulatorRules();

	/// <summary>
	/// Because the element validator picks rules per element, one array may mix Constant,
	/// Interpolate and InterpolateSine modulators.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>
		{
			{ "Modulators", BasicType.Array(ValueModulatorRules.Instance) },
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>
		{
			{ "ContinueAfterFirstModulation", BasicType.Bool },
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "MultiValueModulator";

	public MultiValueModulatorRules()
	{
	}
}
