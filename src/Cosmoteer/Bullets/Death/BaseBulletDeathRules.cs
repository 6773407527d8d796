/*
 * Holds the optional-nullable keys OnDeath and FactorEffectsWith, shared by the bullet death
 * rules.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Bullets.Hits;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Death;

internal abstract class BaseBulletDeathRules : BulletComponentRules.Leaf
{
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable =
		new(new Dictionary<string, Validatable>
		{
			{ "OnDeath", HitRules.Instance },
			{ "FactorEffectsWith", ID<BulletComponentRules>.Instance }
		});

	/// <summary>
	/// abstract override makes every non-abstract subclass supply its own table.
	/// </summary>
	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
}
