using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Buffs;


/// <summary>
/// Validation class for PartPartAreaBuffProvider.
/// </summary>
/// <remarks>
/// <b>BuffArea</b> - Int4 (Required)<br />
/// <b>BuffsSelf</b> - Boolean (Optional)
/// </remarks>
internal sealed class PartAreaBuffProviderRules : BasePartBuffProviderRules
{
	/// <summary>
	/// Required nodes.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// IntRect checks the value as an integer rectangle. Using a float Rect here would change which
	/// values are accepted.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
        { "BuffArea", IntRect.Instance },
    });


	/// <summary>
	/// Optional nodes.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// This copies the buff-provider BaseOptional, which already adds the buff fields to the
	/// operational base, and then appends BuffsSelf.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BasePartBuffProviderRules.BaseOptional)
	{
        { "BuffsSelf", BasicType.Bool },
    });


	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly PartAreaBuffProviderRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "AreaBuffProvider";
}
