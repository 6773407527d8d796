/*
 * Defines the "StatusApplication" hit effect schema by adding four boolean flags to the optional
 * table of BaseStatusApplicationEffectRules. Its required entries come from that base class.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

sealed class StatusApplicationEffectRules : BaseStatusApplicationEffectRules
{
	/// <summary>
	/// Because BaseOptional is copied first, a flag that already exists there would make Add throw
	/// during type initialization.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _optional = 
		new (new Dictionary<String, Validatable>(BaseOptional)
		{
			{ "ApplyToAllHitPartTiles", BasicType.Bool },
			{ "DivideValueByPartArea", BasicType.Bool },
			{ "DivideValueByPartHealth", BasicType.Bool },
			{ "DivideValueByPartHealthFactor", BasicType.Bool },
		});
	
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly StatusApplicationEffectRules Instance = new ();
	
	public override String Name => "StatusApplication";
}
