/*
 * Validates the DamagePoolBulletSplitting block reached from HitRules; all three keys are
 * required, with DamagePool a BulletComponentRules ID, DamagePerSplit an int and SpawnEffect
 * checked by SpawnBulletsEffectRules.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Hits;

internal sealed class DamagePoolBulletSplitRules : GroupValidatable
{
	public static readonly DamagePoolBulletSplitRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(new Dictionary<string, Validatable>
		{
			{ "DamagePool", ID<BulletComponentRules>.Instance },
			{ "DamagePerSplit", BasicType.Int },
			{ "SpawnEffect", SpawnBulletsEffectRules.Instance }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	public override string Name => "DamagePoolBulletSplit";
}
