/*
 * Validates a crew-killing hit effect: KillChance is required, and the optional keys cover
 * whole-part targeting, resource-based immunity and a filter. HitEffectRules registers Instance
 * under "KillCrew", the same string as Name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class KillCrewEffect : HitEffectRules.Leaf
{
	public static readonly KillCrewEffect Instance = new KillCrewEffect();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "KillChance", ModifiableFloat.Instance }
	});

	/// <summary>
	/// ImmunityResources is checked as one ID&lt;ResourceRules&gt; value;
	/// ImmunityResourcesIsBlacklist and ImmuneWhileEmptyHanded are plain booleans.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "AffectEntireParts", BasicType.Bool },
		{ "ImmunityResourcesIsBlacklist", BasicType.Bool },
		{ "ImmunityResources", ID<ResourceRules>.Instance },
		{ "ImmuneWhileEmptyHanded", BasicType.Bool },
		{ "Filter", EffectFilter.Instance }
	});

	public override string Name => "KillCrew";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
