/*
 * Declares the keys a Damage hit effect accepts: the required table holds only Damage, and ten
 * further keys, covering pool settings, damage type, filtering and hit-area mode, are optional.
 * Each table is a read-only wrapper around a dictionary nothing else references, so neither can
 * change after type initialization.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Bullets;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class DamageEffectRules : HitEffectRules.Leaf
{
	public static readonly DamageEffectRules Instance = new DamageEffectRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Damage", ModifiableInt.Instance }
	});

	/// <summary>
	/// DamagePool is checked with ID&lt;BulletComponentRules&gt;, the same validator
	/// OverrideBulletDistance uses for DistanceComponent.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "DamagePerTileHealth", ModifiableFloat.Instance },
		{ "DamagePool", ID<BulletComponentRules>.Instance },
		{ "DamagePoolFactor", ModifiableFloat.Instance },
		{ "MaxDamageFromPool", ModifiableInt.Instance },
		{ "DoPooledDamageFirst", BasicType.Bool },
		{ "DamageType", ID<DamageType>.Instance },
		{ "SpawnUnderlying", BasicType.Bool },
		{ "Filter", EffectFilter.Instance },
		{ "TreatShieldAsPart", BasicType.Bool },
		{ "HitAreaMode", GameEnums.PartHitAreaMode }
	});

	public override string Name => "Damage";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
