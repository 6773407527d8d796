/*
 * Validates an effect that overrides a bullet's distance: the bullet component to change, given as
 * an ID of BulletComponentRules, and the new distance are required, and a distance mode from
 * GameEnums is optional.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Bullets;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class OverrideBulletDistanceEffectRules : HitEffectRules.Leaf
{
	public static readonly OverrideBulletDistanceEffectRules Instance = new OverrideBulletDistanceEffectRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "DistanceComponent", ID<BulletComponentRules>.Instance },
		{ "Distance", ModifiableFloat.Instance }
	});

	/// <summary>
	/// Mode takes the DistanceMode enum, whereas the lifetime override uses LifetimeMode and also
	/// accepts HasTarget.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "Mode", GameEnums.DistanceMode }
	});

	public override string Name => "OverrideBulletDistance";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
