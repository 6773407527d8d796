/*
 * Validates the volume-hit bullet component, whose keys all sit in the optional-nullable table;
 * HitBullet reuses the same HitRules instance that the death rules use for OnDeath, and
 * BulletCollisions is checked by EffectFilter.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Hits;

internal sealed class BulletVolumeHitRules : BulletComponentRules.Leaf
{
	public static readonly BulletVolumeHitRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>
		{
			{ "FactorEffectsWith", ID<BulletComponentRules>.Instance },
			{ "BulletCollisions", EffectFilter.Instance },
			{ "BeamAttenuationDamagePool", ID<BulletComponentRules>.Instance },
			{ "FactorEffectsByDistance", BasicType.Bool },
			{ "FactorMediaIntensityByDistance", BasicType.Bool },
			{ "HitBullet", HitRules.Instance }
		});

	public override string Name => "VolumeHit";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
