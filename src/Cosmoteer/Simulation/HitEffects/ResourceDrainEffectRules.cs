/*
 * Defines the "ResourceDrain" hit effect schema. A resource identifier and a modifiable integer
 * Amount are required, with an optional filter, a shield flag and media effects for the drain.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

sealed class ResourceDrainEffectRules : HitEffectRules.Leaf
{
	static readonly ReadOnlyDictionary<String, Validatable> _required =
		new (new Dictionary<String, Validatable>
		{
			{ "ResourceType", ID<ObjectText.Analyzer.Cosmoteer.Resources.ResourceRules>.Instance },
			{ "Amount", ModifiableInt.Instance }
		});
	
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>
		{
			{ "Filter", EffectFilter.Instance },
			{ "TreatShieldAsPart", BasicType.Bool },
			{ "MediaEffectsOnDrain", MultiMediaEffectRules.Instance }
		});
	
	/// <summary>
	/// As in the repeating effect, both tables are read once when Instance is built, so both static
	/// fields must stay declared above Instance.
	/// </summary>
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes { get; } = _required;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes { get; } = _optional;
	
	public static readonly ResourceDrainEffectRules Instance = new ();
	
	public override String Name => "ResourceDrain";
}
