/*
 * Schema for the sine-interpolating value modulator, registered under the InterpolateSine key. It
 * requires the base entries plus an interpolation range and an affected value range, and it adds
 * one optional InvertCurve flag on top of the shared options.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses.ValueModulation;

internal sealed class InterpolateSineValueModulatorRules : ValueModulatorRules.Leaf
{
	public static readonly InterpolateSineValueModulatorRules Instance = new InterpolateSineValueModulatorRules();

	/// <summary>
	/// Both tables copy the base sets first, so ModificationMode stays required and the filter,
	/// delta-time and output-type options stay allowed.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>(BaseRequired)
		{
			{ "InterpolationRange", Range.Instance(BasicType.Float) },
			{ "AffectedValueRange", Range.Instance(BasicType.Float) },
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "InvertCurve", BasicType.Bool },
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "InterpolateSine";

	public InterpolateSineValueModulatorRules()
	{
	}
}
