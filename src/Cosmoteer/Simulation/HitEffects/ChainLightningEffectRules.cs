/*
 * Describes the keys a chain lightning hit effect accepts and the validator for each value, in two
 * static tables that the GroupValidatable base reads through the RequiredNodes and OptionalNodes
 * overrides. HitEffectRules registers Instance under "ChainLightning", the same string as Name.
 * HitEffects leads back to MultiHitEffectRules, so a chain can hold further hit effects, another
 * ChainLightning among them, nested to any depth.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Bullets;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class ChainLightningEffectRules : HitEffectRules.Leaf
{
	/// <summary>
	/// Static initializers run in textual order, so Instance is built before _required and
	/// _optional are assigned; the properties read the fields only when called, which is after type
	/// initialization has finished.
	/// </summary>
	public static readonly ChainLightningEffectRules Instance = new ChainLightningEffectRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "MaxChainLength", Range.Instance(ModifiableInt.Instance) },
		{ "InitialRadius", ModifiableFloat.Instance },
		{ "ChainRadius", ModifiableFloat.Instance },
		{ "HitEffects", MultiHitEffectRules.Instance }
	});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "InitialChance", ModifiableFloat.Instance },
		{ "InitialStrikes", Range.Instance(ModifiableInt.Instance) },
		{ "InitialStrikeRandomOffsetRadius", ModifiableFloat.Instance },
		{ "MaxInitialAngle", ModifiableAngle.Instance },
		{ "RaycastInitialTargets", BasicType.Bool },
		{ "ChainChance", ModifiableFloat.Instance },
		{ "ChainStrikes", Range.Instance(ModifiableInt.Instance) },
		{ "ChainEffectFalloff", ModifiableFloat.Instance },
		{ "MaxChainAngle", ModifiableAngle.Instance },
		{ "ChainDelay", ModifiableFloat.Instance },
		{ "PreventSameTargetForSplitStrikes", BasicType.Bool },
		{ "RectType", GameEnums.PartRectType },
		{ "HitFilter", EffectFilter.Instance },
		{ "InitialFilter", EffectFilter.Instance },
		{ "ChainFilter", EffectFilter.Instance },
		{ "MediaEffects", MultiMediaEffectRules.Instance },
		{ "ChainMediaEffects", MultiMediaEffectRules.Instance }
	});

	public override string Name => "ChainLightning";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
