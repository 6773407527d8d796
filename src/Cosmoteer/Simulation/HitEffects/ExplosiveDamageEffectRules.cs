/*
 * Extends the explosive-effect key tables inherited from BaseExplosiveEffectRules with
 * damage-specific keys: TotalDamage becomes required, and damage type, status, impulse, filter and
 * crew-kill settings become optional. Each table is a new dictionary copied from the base's table
 * and then extended, so the base tables stay as they were.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class ExplosiveDamageEffectRules : BaseExplosiveEffectRules
{
	public static readonly ExplosiveDamageEffectRules Instance = new ExplosiveDamageEffectRules();

	/// <summary>
	/// The collection initializer calls Add, which throws ArgumentException on a key already copied
	/// from BaseRequired; that exception would surface when this type is first initialized.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired)
	{
		{ "TotalDamage", ModifiableInt.Instance }
	});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
		{ "DamageType", ID<DamageType>.Instance },
		{ "SpawnUnderlying", BasicType.Bool },
		{ "StatusChancePerNDamage", ModifiableFloat.Instance },
		{ "StatusValue", ModifiableFloat.Instance },
		{ "StatusValueType", GameEnums.StatusValueType },
		{ "StatusValueIsPerNDamage", BasicType.Bool },
		{ "StatusDuration", ModifiableFloat.Instance },
		{ "StatusDurationIsPerNDamage", BasicType.Bool },
		{ "ImpulsePerNDamage", ModifiableFloat.Instance },
		{ "NDamage", BasicType.Int },
		{ "Filter", EffectFilter.Instance },
		{ "CrewKillChance", ModifiableFloat.Instance }
	});

	public override string Name => "ExplosiveDamage";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
