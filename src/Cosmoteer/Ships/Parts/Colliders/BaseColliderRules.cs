using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Statuses;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Data;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Colliders;


/// <summary>
/// Abstract base validation class PartColliders.
/// </summary>
internal abstract class BaseColliderRules : OperationalChainablePartComponentRules
{
	/// <summary>
	/// Shared optional nodes.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptional)
	{
		{ "IsHigh", BasicType.Bool },
	});


	/// <summary>
	/// Shared nullable optional nodes.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(new Dictionary<string, Validatable>(OperationalChainablePartComponentRules.BaseOptionalNullable)
	{
		{ "Density", BasicType.Float },
		{ "DamageResistances", BasicType.Dictionary(ID<DamageType>.Instance, Range.Instance(ModifiableFloat.Instance)) },
		{ "StatusResistances", BasicType.Dictionary(ID<StatusType>.Instance, StatusResistance.Instance) },
		{ "InitialPenetrationResistance", Range.Instance(ModifiableFloat.Instance) },
	});


	/// <summary>
	/// Protected constructor.
	/// </summary>
	protected BaseColliderRules() {}


	/// <summary>
	/// All possible optional nodes this type can contain.
	/// </summary>
	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }


	/// <summary>
	/// All possible nullable-optional nodes this type can contain.
	/// </summary>
	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
}
