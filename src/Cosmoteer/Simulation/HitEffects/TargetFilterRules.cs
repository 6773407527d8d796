/*
 * Defines the "TargetFilter" hit effect schema. Every entry it declares is optional: a filter,
 * whether no target is allowed, and the nested hit effects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

sealed class TargetFilterRules : HitEffectRules.Leaf
{
	/// <summary>
	/// Keys are case-sensitive and matched exactly as written, so the filter must appear under
	/// "EffectFilterType".
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>
		{
			{ "EffectFilterType", EffectFilter.Instance },
			{ "AllowNoTarget", BasicType.Bool },
			{ "HitEffects", MultiHitEffectRules.Instance }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly TargetFilterRules Instance = new ();
	
	public override String Name => "TargetFilter";
}
