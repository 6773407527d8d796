using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Analyzer.Cosmoteer.Ships.Statuses;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Defenses;


/// <summary>
/// Validation rules for PartArcShield.
/// </summary>
internal sealed class ArcShieldRules : OperationalChainablePartComponentRules
{
	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "ArcShield";


	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// Radius is a modifiable float and Arc is a modifiable angle. A shield with either field
	/// missing is reported as missing a required node.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Radius", ModifiableFloat.Instance },
		{ "Arc", ModifiableAngle.Instance },
	});


	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// The three Range entries accept a range built from modifiable floats. DamageResistances maps
	/// damage-type IDs to such ranges.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "BlockedByOperationalParts", BasicType.Bool },
		{ "BlockedByStructuralParts" , BasicType.Bool },
		{ "PenetrationResistance", Range.Instance(ModifiableFloat.Instance) },
		{ "ResourceDrainPerDamage", ModifiableFloat.Instance },
		{ "ExplosiveDamageAbsorption", Range.Instance(ModifiableFloat.Instance) },
		{ "DamageResistances", BasicType.Dictionary(ID<DamageType>.Instance, Range.Instance(ModifiableFloat.Instance)) },
		{ "BlueprintArcSpriteSegments", BasicType.Int },
		{ "CoverageArcSpriteSegments", BasicType.Int },
		{ "InvertBlueprintToggle", BasicType.Bool },
	});


	/// <summary>
	/// Optional nodes to apply NULL tolerance on.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	/// <summary>
	/// Unlike the toggle-effects set, this one copies BaseOptionalNullable, so the inherited
	/// nullable fields stay accepted. Sprite and effect fields listed here may be set to null.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
	{
		{ "DrainResourcesFrom", ID<PartComponentRules>.Instance },
		{ "ShieldMediaEffects", MultiMediaEffectRules.Instance },
		{ "HitMediaEffects", MultiMediaEffectRules.Instance },
		{ "BlueprintArcSprite", Sprite.Instance },
		{ "CoverageArcSprite", Sprite.Instance },
		{ "BlueprintArcToggle", ID<PartComponentRules>.Instance },
	});


	/// <summary>
	/// Static Singleton.
	/// </summary>
	public static readonly ArcShieldRules Instance = new();
}
