/*
 * Defines the "Landmark" doodad schema. It keeps the shared required entries unchanged and adds
 * two boolean flags, IsFtlPoint and HideUntilDiscovered, to the shared optional ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class LandmarkDoodadRules : DoodadRules.Leaf
{
	/// <summary>
	/// Adding a key that already exists in BaseOptional would throw during type initialization.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>(BaseOptional)
		{
			{ "IsFtlPoint", BasicType.Bool },
			{ "HideUntilDiscovered", BasicType.Bool }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => BaseRequired;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly LandmarkDoodadRules Instance = new ();
	
	public override String Name => "Landmark";
}
