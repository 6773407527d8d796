/*
 * Schema for the constant value modulator, registered under the Constant key of the modulator
 * Types table. It requires the leaf's base entries plus Value and AffectedValueRange.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses.ValueModulation;

internal sealed class ConstantValueModulatorRules : ValueModulatorRules.Leaf
{
	public static readonly ConstantValueModulatorRules Instance = new ConstantValueModulatorRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>(BaseRequired)
		{
			{ "Value", BasicType.Float },
			{ "AffectedValueRange", Range.Instance(BasicType.Float) },
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	/// <summary>
	/// This kind adds no options of its own, so the shared BaseOptional table is returned as is.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	public override string Name => "Constant";

	public ConstantValueModulatorRules()
	{
	}
}
