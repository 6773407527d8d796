/*
 * Declares the single required Impulse value and three optional keys of an impulse hit effect.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class ImpulseEffectRules : HitEffectRules.Leaf
{
	public static readonly ImpulseEffectRules Instance = new ImpulseEffectRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Impulse", ModifiableFloat.Instance }
	});

	/// <summary>
	/// The filter key here is named EffectFilterType rather than Filter as in the damage and crew
	/// effects, though it uses the same EffectFilter validator.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "ApplyToCenterOfMass", BasicType.Bool },
		{ "UseEffectDirection", BasicType.Bool },
		{ "EffectFilterType", EffectFilter.Instance }
	});

	public override string Name => "Impulse";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
