/*
 * Describes a Random hit effect as a required array of options, each one a nested RandomEffect
 * group holding its own hit effect list and an optional float weight. RandomEffect derives from
 * GroupValidatable directly rather than from Leaf, and it has no entry in the HitEffectRules type
 * table.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class RandomHitEffect : HitEffectRules.Leaf
{
	public static readonly RandomHitEffect Instance = new RandomHitEffect();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "RandomOptions", BasicType.Array(RandomEffect.Instance) }
	});

	public override string Name => "Random";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	/// <summary>
	/// Each option's HitEffects goes through MultiHitEffectRules, so an option can hold any
	/// registered hit effect, including another Random.
	/// </summary>
	internal sealed class RandomEffect : GroupValidatable
	{
		public static readonly RandomEffect Instance = new RandomEffect();

		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
		{
			{ "HitEffects", MultiHitEffectRules.Instance }
		});

		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
		{
			{ "RandomWeight", BasicType.Float }
		});

		public override string Name => "RandomEffect";

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	}
}
