/*
 * Selects the rules for one hit effect by name: _types maps each effect name to the singleton that
 * checks that effect's keys, and the TypeValidatable base is constructed with "Type". Leaf is the
 * shared base for many of the effect rule classes. Several effects hold further effect lists
 * through MultiHitEffectRules, which returns to Instance, so these rules nest recursively.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class HitEffectRules : TypeValidatable
{
	public static readonly HitEffectRules Instance = new HitEffectRules();

	/// <summary>
	/// StringComparer.OrdinalIgnoreCase makes "damage" and "Damage" select the same entry, and Add
	/// throws if two names differ only in case; for the classes shown, each key equals that class's
	/// Name.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
	{
		{ "AreaCrewStun", AreaCrewStunEffectRules.Instance },
		{ "Impulse", ImpulseEffectRules.Instance },
		{ "KillCrew", KillCrewEffect.Instance },
		{ "MoveCrew", MoveCrewEffectRules.Instance },
		{ "OverrideBulletDistance", OverrideBulletDistanceEffectRules.Instance },
		{ "OverrideBulletLifetime", OverrideBulletLifetimeEffectRules.Instance },
		{ "Random", RandomHitEffect.Instance },
		{ "Repeating", RepeatingEffectRules.Instance },
		{ "ResourceDrain", ResourceDrainEffectRules.Instance },
		{ "SpawnBullets", SpawnBulletsEffectRules.Instance },
		{ "TargetFilter", TargetFilterRules.Instance },
		{ "AreaDamage", AreaDamageEffectRules.Instance },
		{ "AreaImpulse", AreaImpulseEffectRules.Instance },
		{ "AreaResourceDrain", AreaResourceDrainEffectRules.Instance },
		{ "ChainLightning", ChainLightningEffectRules.Instance },
		{ "CollectNugget", CollectNuggetEffectRules.Instance },
		{ "Damage", DamageEffectRules.Instance },
		{ "Feedback", FeedbackEffectRules.Instance },
		{ "AreaShieldStatusApplication", AreaShieldStatusApplicationEffectRules.Instance },
		{ "AreaStatusApplication", AreaStatusApplicationEffectRules.Instance },
		{ "GridStatusApplication", GridStatusApplicationEffectRules.Instance },
		{ "StatusApplication", StatusApplicationEffectRules.Instance },
		{ "ExplosiveDamage", ExplosiveDamageEffectRules.Instance },
		{ "ExplosiveResourceDrain", ExplosiveResourceDrainEffectRules.Instance }
	});

	public override string Name => "HitEffect";

	protected override ReadOnlyDictionary<string, Validatable> Types => _types;

	/// <summary>
	/// The base constructor receives "Type"; MultiHitEffectRules uses the shared Instance rather
	/// than creating its own.
	/// </summary>
	public HitEffectRules() : base("Type")
	{
	}

	/// <summary>
	/// Leaf adds nothing to GroupValidatable; its protected constructor lets only derived rule
	/// classes create instances.
	/// </summary>
	internal abstract class Leaf : GroupValidatable
	{
		protected Leaf() { }
	}
}
