/*
 * Schema for the plain interpolating value modulator, registered under the Interpolate key. Its
 * required nodes match those of the sine variant. In place of InvertCurve it takes an optional
 * Exponent float.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses.ValueModulation;

internal sealed class InterpolateValueModulatorRules : ValueModulatorRules.Leaf
{
	public static readonly InterpolateValueModulatorRules Instance = new InterpolateValueModulatorRules();

	/// <summary>
	/// Copying BaseRequired keeps ModificationMode required. A key added here that duplicates a
	/// base key would make Add throw during static initialization.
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
			{ "Exponent", BasicType.Float },
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "Interpolate";

	public InterpolateValueModulatorRules()
	{
	}
}
