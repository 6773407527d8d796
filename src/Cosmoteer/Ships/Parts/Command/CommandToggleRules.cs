using System.Collections.ObjectModel;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Command;


/// <summary>
/// Validation rules for PartCommandToggle.
/// </summary>
internal sealed class CommandToggleRules : PartComponentRules.Leaf
{
	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;


	/// <summary>
	/// Singleton.
	/// </summary>
	public static readonly CommandToggleRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "CommandToggle";
}
