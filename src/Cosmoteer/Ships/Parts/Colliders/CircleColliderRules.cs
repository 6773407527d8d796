using System.Collections.ObjectModel;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Colliders;


/// <summary>
/// Validation rules for PartCircleCollider.
/// </summary>
/// <remarks>
/// <b>Radius</b> - Float (Required)
/// </remarks>
internal sealed class CircleColliderRules : BaseColliderRules
{
	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// The optional and nullable sets come from the BaseColliderRules versions, which hide the
	/// operational ones. IsHigh and Density therefore apply here.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Radius", BasicType.Float },
	});


	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;


	/// <summary>
	/// Optional nullable nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;


	/// <summary>
	/// Singleton.
	/// </summary>
	public static readonly CircleColliderRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "CircleCollider";
}
