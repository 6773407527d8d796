using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Effects;


/// <summary>
/// Validation rules for PartToggleEffects.
/// </summary>
internal sealed class PartToggleEffectsRules : ChainablePartComponentRules
{
	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "ToggleEffects";


	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// The only required field. Its value is checked as an ID that refers to another part
	/// component, so Toggle names a sibling component and does not hold an inline definition.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Toggle", ID<PartComponentRules>.Instance }
	});


	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Copying BaseOptional into a new Dictionary extends the shared set without changing it.
	/// AnchorMediaEffects is added on top of the fields inherited from the base.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "AnchorMediaEffects", BasicType.Bool },
	});


	/// <summary>
	/// Optional nodes to apply NULL tolerance on.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	/// <summary>
	/// Both keys are listed here and not in OptionalNodes, so either may be set explicitly to null.
	/// This set is built fresh and does not copy BaseOptionalNullable, so any nullable fields from
	/// the base are not included.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
	{
		{ "ToggledOnMediaEffects", MultiMediaEffectRules.Instance },
		{ "ToggledOffMediaEffects", MultiMediaEffectRules.Instance },
	});


	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly PartToggleEffectsRules Instance = new();
}
