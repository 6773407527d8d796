/*
 * Follows the same pattern as the distance override, applied to lifetimes: LifetimeComponent and
 * Lifetime are required, while Mode, checked against GameEnums.LifetimeMode, and the boolean
 * HasTarget are optional.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Bullets;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class OverrideBulletLifetimeEffectRules : HitEffectRules.Leaf
{
	public static readonly OverrideBulletLifetimeEffectRules Instance = new OverrideBulletLifetimeEffectRules();

	/// <summary>
	/// LifetimeComponent is checked with ID&lt;BulletComponentRules&gt;, and Lifetime uses
	/// ModifiableFloat, matching Distance in the distance override.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "LifetimeComponent", ID<BulletComponentRules>.Instance },
		{ "Lifetime", ModifiableFloat.Instance }
	});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "Mode", GameEnums.LifetimeMode },
		{ "HasTarget", BasicType.Bool }
	});

	public override string Name => "OverrideBulletLifetime";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
