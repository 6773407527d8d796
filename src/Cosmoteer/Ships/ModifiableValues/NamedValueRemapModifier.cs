namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using static ObjectText.Analyzer.BasicType;

internal sealed class NamedValueRemapModifier : NamedValueModifier
{
	public static readonly NamedValueRemapModifier Instance = new();
	/// <summary>
	/// This table is built from the hiding BaseRequired table, so ValueID is
	/// among the required fields for NamedValueRemap.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable?> _required = new(
		new Dictionary<string, Validatable?>(BaseRequired)
		{
			{ "RemapFrom", Range.Instance(BasicType.Float) },
			{ "RemapTo", Range.Instance(BasicType.Float) }
		});
	private static readonly ReadOnlyDictionary<string, Validatable?> _optional = new(
		new Dictionary<string, Validatable?>(ValueModifier.Leaf.BaseOptional)
		{
			{ "Clamp", Bool }
		});

	public sealed override string Name { get; } = "NamedValueRemap";
	protected sealed override ReadOnlyDictionary<string, Validatable?> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable?> OptionalNodes => _optional;
}
