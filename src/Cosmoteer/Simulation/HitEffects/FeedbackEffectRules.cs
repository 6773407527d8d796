/*
 * Accepts a Feedback hit effect whose keys are all optional: nested hit effects and media effects.
 * Only OptionalNodes is overridden, so RequiredNodes keeps whatever the GroupValidatable base
 * supplies.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class FeedbackEffectRules : HitEffectRules.Leaf
{
	public static readonly FeedbackEffectRules Instance = new FeedbackEffectRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "HitEffects", MultiHitEffectRules.Instance },
		{ "MediaEffects", MultiMediaEffectRules.Instance }
	});

	public override string Name => "Feedback";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
