/*
 * Validates ScaledBuff modifiers, which add optional float tuning keys to Buff.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using static ObjectText.Analyzer.BasicType;

internal sealed class ScaledBuffModifier : BuffModifier
{
	public static readonly ScaledBuffModifier Instance = new();
	/// <summary>
	/// RequiredNodes is not overridden, so BuffModifier's required table and sealed buff type pair
	/// still apply. Only the optional keys change.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>(ValueModifier.Leaf.BaseOptional)
		{
			{ "Scale", Float },
			{ "Exponent", Float },
			{ "Basis", Float }
		});

	public override string Name { get; } = "ScaledBuff";
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
}
