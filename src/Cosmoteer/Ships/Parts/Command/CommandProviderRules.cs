using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Command;


/// <summary>
/// Validation rules for PartCommandProvider.
/// </summary>
/// <remarks>
/// <b>CommandPoints</b> - Int (Required)
/// </remarks>
internal sealed class CommandProviderRules : OperationalPartComponentRules
{
	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly CommandProviderRules Instance = new();


	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// This has the same shape as the consumer rules. Only Name tells the two apart.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "CommandPoints", BasicType.Int },
	});


	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;


	/// <summary>
	/// The constructor is public even though Instance is already provided.
	/// </summary>
	public CommandProviderRules() { }


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "CommandProvider";
}
