/*
 * Validates ScaledEffectScale modifiers. Scale is required on top of Leaf's required keys, and
 * Basis joins EffectScale's optional table, which already allows Exponent.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using static ObjectText.Analyzer.BasicType;

internal sealed class ScaledEffectScaleModifier : EffectScaleModifier
{
	public static readonly ScaledEffectScaleModifier Instance = new();
	/// <summary>
	/// This copies Leaf's table, not EffectScale's, so Scale is the only key added.
	/// ScaledBuffModifier accepts Scale as optional, whereas here a missing Scale fails the
	/// required check.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _required = new(
		new Dictionary<string, Validatable?>(ValueModifier.Leaf.BaseRequired)
		{
			{ "Scale", Float }
		});
	/// <summary>
	/// This starts from EffectScaleModifier's BaseOptional, so Exponent is accepted here too.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>(BaseOptional)
		{
			{ "Basis", Float }
		});

	public sealed override string Name { get; } = "ScaledEffectScale";
	protected sealed override ReadOnlyDictionary<string, Validatable?> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
}
