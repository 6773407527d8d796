/*
 * Validates BuffRemap modifiers. These extend Buff with required float ranges for RemapFrom and
 * RemapTo and an optional Clamp flag.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using static ObjectText.Analyzer.BasicType;

internal sealed class BuffRemapModifier : BuffModifier
{
	public static readonly BuffRemapModifier Instance = new();
	/// <summary>
	/// BuffModifier does not hide BaseRequired, so this copies Leaf's table. The sealed BuffTypeID
	/// and BuffType pair still applies here.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _required = new(
		new Dictionary<string, Validatable?>(BaseRequired)
		{
			{ "RemapFrom", Range.Instance(BasicType.Float) },
			{ "RemapTo", Range.Instance(BasicType.Float) }
		});
	/// <summary>
	/// Clamp is added to a copy of Leaf's optional table.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>(BaseOptional)
		{
			{ "Clamp", Bool }
		});

	public sealed override string Name { get; } = "BuffRemap";
	protected sealed override ReadOnlyDictionary<string, Validatable?> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
}
