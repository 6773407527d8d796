using System.Collections.ObjectModel;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Colliders;


/// <summary>
/// Validation rules for PartPolygonCollider.
/// </summary>
/// <remarks>
/// <b>Vertices</b> - Array[Vector2] (Required)
/// </remarks>
internal sealed class PolygonColliderRules : BaseColliderRules
{
	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// Every entry in Vertices must be a Vector2. The element count is not checked here, and an
	/// empty array is treated only as far as BasicType.Array allows.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Vertices", BasicType.Array(Vector2.Instance) },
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
	public static readonly PolygonColliderRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "PolygonCollider";
}
