using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Command;


/// <summary>
/// Validation rules for PartCommandConsumer.
/// </summary>
/// <remarks>
/// <b>CommandPoints</b> - Int (Required)
/// </remarks>
internal sealed class CommandConsumerRules : OperationalPartComponentRules
{
	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly CommandConsumerRules Instance = new();


	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// CommandPoints must be present and be an integer.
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
	public CommandConsumerRules() { }


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "CommandConsumer";
}
