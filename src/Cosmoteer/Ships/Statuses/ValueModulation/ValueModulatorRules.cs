/*
 * Chooses which modulator schema applies to a value-modulator node and holds the entries that
 * every modulator kind shares. The Types table maps each kind name to its leaf rules. The nested
 * Leaf base gives those leaves one required table and one optional table to copy and extend.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses.ValueModulation;

internal sealed class ValueModulatorRules : TypeValidatable
{
	public static readonly ValueModulatorRules Instance = new ValueModulatorRules();

	public override string Name => "ValueModulator";

	/// <summary>
	/// The comparer makes key lookups ignore case, so "constant" and "Constant" find the same
	/// entry. Each key equals the Name of its leaf.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Constant", ConstantValueModulatorRules.Instance },
			{ "InterpolateSine", InterpolateSineValueModulatorRules.Instance },
			{ "Interpolate", InterpolateValueModulatorRules.Instance },
		});

	protected override ReadOnlyDictionary<string, Validatable> Types => _types;

	public ValueModulatorRules() : base("Type")
	{
	}

	/// <summary>
	/// The abstract overrides force each leaf to supply both of its tables rather than inherit
	/// them.
	/// </summary>
	internal abstract class Leaf : GroupValidatable
	{
		protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }

		protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

		/// <summary>
		/// All three leaf kinds copy this set, so ModificationMode is required for every modulator.
		/// </summary>
		protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "ModificationMode", GameEnums.SimpleValueModificationMode },
			});

		protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "StatusFilter", StatusValueFilter.Instance },
				{ "ScaleByDeltaTime", BasicType.Bool },
				{ "OutputValueType", GameEnums.StatusValueType },
			});

		protected Leaf()
		{
		}
	}
}
