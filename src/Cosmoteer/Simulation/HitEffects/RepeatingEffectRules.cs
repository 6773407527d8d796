/*
 * Defines the "Repeating" hit effect schema. Nested hit effects, an interval and a count are
 * required, while media effects, an initial delay and the scaling over iterations are optional.
 * Both tables are built from scratch rather than copied from a base table.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

sealed class RepeatingEffectRules : HitEffectRules.Leaf
{
	static readonly ReadOnlyDictionary<String, Validatable> _required =
		new (new Dictionary<String, Validatable>
		{
			{ "HitEffects", MultiHitEffectRules.Instance },
			{ "Interval", ModifiableTime.Instance },
			{ "Count", ModifiableInt.Instance }
		});
	
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>
		{
			{ "MediaEffects", MultiMediaEffectRules.Instance },
			{ "InitialDelay", ModifiableTime.Instance },
			{ "RequireHitPart", BasicType.Bool },
			{ "HitEffectsScaleOverIterations", Range.Instance(ModifiableFloat.Instance) },
			{ "HitEffectsScaleOverIterationsExponent", BasicType.Float }
		});
	
	/// <summary>
	/// These auto-properties capture _required and _optional when Instance is constructed. That
	/// works because static initializers run in textual order and both tables come before Instance;
	/// moving Instance above them would leave both properties null.
	/// </summary>
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes { get; } = _required;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes { get; } = _optional;
	
	public static readonly RepeatingEffectRules Instance = new ();
	
	public override String Name => "Repeating";
}
