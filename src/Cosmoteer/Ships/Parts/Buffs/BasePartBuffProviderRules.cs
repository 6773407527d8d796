using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Data;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Buffs;


/// <summary>
/// Base validation class for PartPartAreaBuffProvider.
/// </summary>
internal abstract class BasePartBuffProviderRules : OperationalPartComponentRules
{
	/// <summary>
	/// Shared nodes.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional)
	{
        { "BuffAmount", ModifiableFloat.Instance },
        { "BuffMultiplier", ID<PartComponentRules>.Instance },
        { "ShowBuffRange", BasicType.Bool },
        { "BlueprintsOnly", BasicType.Bool },
        { "BlueprintOverlayToggle", ID<PartComponentRules>.Instance },
        { "InvertBlueprintOverlayToggle", BasicType.Bool },
    });


	/// <summary>
	/// Protected constructor.
	/// </summary>
	protected BasePartBuffProviderRules() { }


	/// <summary>
	/// All possible optional nodes this type can contain.
	/// </summary>
	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
