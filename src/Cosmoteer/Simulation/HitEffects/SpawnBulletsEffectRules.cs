/*
 * Defines the "SpawnBullets" hit effect schema. A nested bullet definition and a bullet count are
 * required, and distance, arc, spread, velocity, targeting and scaling settings are optional.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Bullets;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

sealed class SpawnBulletsEffectRules : HitEffectRules.Leaf
{
	/// <summary>
	/// Count is a range of modifiable ints, unlike the single modifiable int Count of the repeating
	/// effect. Bullet hands the nested node to BulletRules.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _required =
		new (new Dictionary<String, Validatable>
		{
			{ "Bullet", BulletRules.Instance },
			{ "Count", Range.Instance(ModifiableInt.Instance) }
		});
	
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>
		{
			{ "Distance", Range.Instance(BasicType.Float) },
			{ "Arc", Arc.Instance },
			{ "Spread", Range.Instance(Angle.Instance) },
			{ "InheritVelocity", BasicType.Bool },
			{ "RandomizeTarget", BasicType.Bool },
			{ "HealthFactor", ModifiableFloat.Instance },
			{ "EffectScale", ModifiableFloat.Instance }
		});
	
	/// <summary>
	/// Both tables are captured at construction, so _required and _optional must be initialized
	/// before Instance.
	/// </summary>
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes { get; } = _required;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes { get; } = _optional;
	
	public static readonly SpawnBulletsEffectRules Instance = new ();
	
	public override String Name => "SpawnBullets";
}
