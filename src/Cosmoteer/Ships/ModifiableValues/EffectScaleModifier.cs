namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using static ObjectText.Analyzer.BasicType;

/// <summary>
/// Rules for an EffectScale modifier, which adds an optional Exponent to the leaf base fields.
/// </summary>
internal class EffectScaleModifier : ValueModifier.Leaf
{
	public static readonly EffectScaleModifier Instance = new();
	/// <summary>
	/// This field hides Leaf.BaseOptional, so this class and its subclasses, writing BaseOptional, get
	/// the table that includes Exponent.
	/// </summary>
	protected static readonly new ReadOnlyDictionary<string, Validatable?> BaseOptional = new(
		new Dictionary<string, Validatable?>(ValueModifier.Leaf.BaseOptional)
		{
			{ "Exponent", Float }
		});
	public override string Name { get; } = "EffectScale";
	protected override ReadOnlyDictionary<string, Validatable?> RequiredNodes => BaseRequired;
	protected override ReadOnlyDictionary<string, Validatable?> OptionalNodes => BaseOptional;
}
