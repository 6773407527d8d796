/*
 * Declares the nodes a TriggeredEffects component accepts. It needs exactly one required node,
 * Trigger, and offers optional media-effect and hit-effect settings layered on the chainable
 * base's optional table. The RequiredNodes and OptionalNodes overrides expose these shared static
 * tables through the single Instance, whose Name is TriggeredEffects.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Effects;


/// <summary>
/// Validation rules for PartTriggeredEffects.
/// </summary>
internal sealed class PartTriggeredEffectsRules : ChainablePartComponentRules
{
	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// Trigger is validated only as an ID naming another part component, not by its contents.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Trigger", ID<PartComponentRules>.Instance },
	});


	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Built by copying BaseOptional and then adding entries, so reusing a base key throws when the
	/// class is first initialized. The effect sets and their factors are independent entries, each
	/// allowed alone or together.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "MediaEffects", MultiMediaEffectRules.Instance },
		{ "HitEffects", MultiHitEffectRules.Instance },
		{ "MediaEffectsFactor", ModifiableFloat.Instance },
		{ "HitEffectsFactor", ModifiableFloat.Instance },
		{ "FactorMediaEffectsWith", ID<PartComponentRules>.Instance },
		{ "MinMediaEffectsIntensity", BasicType.Float },
		{ "MaxMediaEffectsZoom", BasicType.Float },
		{ "MediaEffectsRequireShipInView", BasicType.Bool },
		{ "FactorHitEffectsWith", ID<PartComponentRules>.Instance },
		{ "AnchorMediaEffects", BasicType.Bool },
	});


	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly PartTriggeredEffectsRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "TriggeredEffects";
}
