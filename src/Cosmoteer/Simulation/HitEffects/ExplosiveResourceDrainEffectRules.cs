/*
 * Builds the key tables for an explosive resource drain effect on top of BaseRequired and
 * BaseOptional, adding the resource to drain and the total amount as required keys, and a filter
 * plus drain-triggered media effects as optional ones.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class ExplosiveResourceDrainEffectRules : BaseExplosiveEffectRules
{
	public static readonly ExplosiveResourceDrainEffectRules Instance = new ExplosiveResourceDrainEffectRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired)
	{
		{ "ResourceType", ID<ResourceRules>.Instance },
		{ "TotalDrain", ModifiableInt.Instance }
	});

	/// <summary>
	/// MediaEffectsOnDrain reuses the media effect list validator, while MediaEffectsOnDrainFactor
	/// is a plain float rather than one of the modifiable value types used for TotalDrain.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "Filter", EffectFilter.Instance },
		{ "MediaEffectsOnDrain", MultiMediaEffectRules.Instance },
		{ "MediaEffectsOnDrainFactor", BasicType.Float }
	});

	public override string Name => "ExplosiveResourceDrain";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
