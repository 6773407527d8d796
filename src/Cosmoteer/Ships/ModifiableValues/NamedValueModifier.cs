using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

/// <summary>
/// Rules for a NamedValue modifier, which requires a ValueID on top of the leaf base fields.
/// </summary>
internal class NamedValueModifier : ValueModifier.Leaf
{
	public static readonly NamedValueModifier Instance = new();

	/// <summary>
	/// This field hides Leaf.BaseRequired, so this class and its subclasses, writing BaseRequired, get the
	/// table that includes ValueID.
	/// </summary>
	protected static readonly new ReadOnlyDictionary<string, Validatable?> BaseRequired = new(
		new Dictionary<string, Validatable?>(ValueModifier.Leaf.BaseRequired)
		{
			{ "ValueID", ID<float>.Instance }
		});
	public override string Name { get; } = "NamedValue";
	protected override ReadOnlyDictionary<string, Validatable?> RequiredNodes => BaseRequired;
	protected override ReadOnlyDictionary<string, Validatable?> OptionalNodes => ValueModifier.Leaf.BaseOptional;
}
