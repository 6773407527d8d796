/*
 * Validates a hit block, used for OnDeath in the bullet death rules and for HitBullet in
 * BulletVolumeHitRules. Its keys are split between an optional table and an optional-nullable
 * table; DamagePoolBulletSplitting goes on to DamagePoolBulletSplitRules, and FrameOfReference is
 * checked by GameEnums.BulletFrameOfReference.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Hits;

/// <summary>
/// The class is not sealed and its tables are protected, so a subclass can return them, or copies
/// of them, from its own overrides.
/// </summary>
internal class HitRules : NullableGroupValidatable
{
	public static readonly HitRules Instance = new();

	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional =
		new(new Dictionary<string, Validatable>
		{
			{ "HitEffectsScale", ModifiableFloat.Instance },
			{ "MediaEffectsScale", ModifiableFloat.Instance },
			{ "ReduceEffectsByPenetration", BasicType.Bool },
			{ "Bounce", BasicType.Bool },
			{ "Offset", Vector2.Instance }
		});

	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable =
		new(new Dictionary<string, Validatable>
		{
			{ "HitEffects", MultiHitEffectRules.Instance },
			{ "MediaEffects", MultiMediaEffectRules.Instance },
			{ "DamagePoolBulletSplitting", DamagePoolBulletSplitRules.Instance },
			{ "FrameOfReference", GameEnums.BulletFrameOfReference }
		});

	public override string Name => "Hit";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
